// Stand-in for the WPF Toolkit (WPFToolkit.dll). Its DataGrid and DatePicker are in the
// framework since .NET 4: these classes hand on to System.Windows.Controls, keeping the toolkit's
// names, XML namespace and event argument types. Only the members that PresetGUI uses are here.
using System;
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/wpf/2008/toolkit", "Microsoft.Windows.Controls")]

namespace Microsoft.Windows.Controls
{
    public class DataGridCellEditEndingEventArgs : EventArgs
    {
        private readonly System.Windows.Controls.DataGridCellEditEndingEventArgs inner;

        public DataGridCellEditEndingEventArgs(System.Windows.Controls.DataGridCellEditEndingEventArgs inner)
        {
            this.inner = inner;
        }

        public System.Windows.Controls.DataGridColumn Column
        {
            get { return inner.Column; }
        }

        public FrameworkElement EditingElement
        {
            get { return inner.EditingElement; }
        }
    }

    public class InitializingNewItemEventArgs : EventArgs
    {
        public InitializingNewItemEventArgs(object newItem)
        {
            NewItem = newItem;
        }

        public object NewItem { get; private set; }
    }

    public delegate void InitializingNewItemEventHandler(object sender, InitializingNewItemEventArgs e);

    public class DataGrid : System.Windows.Controls.DataGrid
    {
        public new event EventHandler<DataGridCellEditEndingEventArgs> CellEditEnding;

        public new event InitializingNewItemEventHandler InitializingNewItem;

        protected override void OnCellEditEnding(System.Windows.Controls.DataGridCellEditEndingEventArgs e)
        {
            base.OnCellEditEnding(e);
            // These arguments have no Cancel, unlike the toolkit's, so a handler of this event
            // cannot keep the cell in edit mode.
            CellEditEnding?.Invoke(this, new DataGridCellEditEndingEventArgs(e));
        }

        protected override void OnInitializingNewItem(System.Windows.Controls.InitializingNewItemEventArgs e)
        {
            base.OnInitializingNewItem(e);
            InitializingNewItem?.Invoke(this, new InitializingNewItemEventArgs(e.NewItem));
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new DataGridRow();
        }
    }

    public class DataGridRow : System.Windows.Controls.DataGridRow
    {
    }

    public class DataGridTextColumn : System.Windows.Controls.DataGridTextColumn
    {
    }

    public class DataGridTemplateColumn : System.Windows.Controls.DataGridTemplateColumn
    {
    }

    public class DatePicker : System.Windows.Controls.DatePicker
    {
    }
}
