using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Controls.DragDrop;

namespace RadControlsWpfApp1
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {

        public MainWindow()
        {
            // Must run first: it assigns RadGridView1 and DropTarget from the XAML, and both are
            // null before this call.
            InitializeComponent();

            // One default Person, so the grid shows a single row with ID 0 and an empty Name.
            List<Person> list = new List<Person>()
            {
                new Person(),
            };

            RadGridView1.ItemsSource = list;

            // Add handlers for the DropInfo and DropQuery events
            RadDragAndDropManager.AddDropInfoHandler(DropTarget, OnDropInfo);
            RadDragAndDropManager.AddDropQueryHandler(DropTarget, OnDropQuery);
        }
        
        // The DropInfo handler
        private void OnDropInfo(object sender, DragDropEventArgs args)
        {
            // Check if the drop has completed
            if (args.Options.Status == DragStatus.DropComplete)
            {
                // Handle the drop...
                MessageBox.Show("Dropped on yellow target");
            }
        }

        // The DropQuery handler
        private void OnDropQuery(object sender, DragDropQueryEventArgs args)
        {
            // Indicate drag and drop operation is allowed
            args.QueryResult = true;
        }
    }

    // Person class used as the items source for the grid
    public class Person
    {
        /// <summary>
        /// The grid's columns come from these public properties; WPF binding does not bind to
        /// fields.
        /// </summary>
        public int ID { get; set; }
        public string Name { get; set; }
    }
}
