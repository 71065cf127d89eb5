// Replacement of ObjectListView (namespace BrightIdeasSoftware), which no package serves here: a
// ListView that shows a list of model objects, one row each, a cell's text taken from the object
// through its column. Only the members that the tray's windows use; display settings that a plain
// ListView has no counterpart for simply hold their value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public delegate object AspectGetterDelegate(object rowObject);
    public delegate string AspectToStringConverterDelegate(object value);
    public delegate object ImageGetterDelegate(object rowObject);

    public class HeaderFormatStyle
    {
        public Color BackColor { get; private set; }
        public Color ForeColor { get; private set; }

        public void SetBackColor(Color color)
        {
            BackColor = color;
        }

        public void SetForeColor(Color color)
        {
            ForeColor = color;
        }
    }

    public class OLVColumn : ColumnHeader
    {
        /// <summary>The name of the row object's property that this column shows.</summary>
        public string AspectName { get; set; }
        public AspectGetterDelegate AspectGetter { get; set; }
        public AspectToStringConverterDelegate AspectToStringConverter { get; set; }
        public string AspectToStringFormat { get; set; }
        /// <summary>Gives an index into the list's SmallImageList for the row.</summary>
        public ImageGetterDelegate ImageGetter { get; set; }
        public bool IsButton { get; set; }
        /// <summary>
        /// ButtonPadding, CellPadding, HeaderTextAlign and HeaderFormatStyle are only stored in
        /// this stub and nothing reads them, while ObjectListView uses them when it draws buttons,
        /// cells and headers.
        /// </summary>
        public Size? ButtonPadding { get; set; }
        public Rectangle? CellPadding { get; set; }
        public HorizontalAlignment? HeaderTextAlign { get; set; }
        public HeaderFormatStyle HeaderFormatStyle { get; set; }

        /// <summary>The cell's value: from AspectGetter, else from the AspectName property.</summary>
        public object GetValue(object rowObject)
        {
            if (AspectGetter != null) return AspectGetter(rowObject);
            if (string.IsNullOrEmpty(AspectName) || rowObject == null) return null;
            var property = rowObject.GetType().GetProperty(AspectName);
            return property == null ? null : property.GetValue(rowObject, null);
        }

        /// <summary>The cell's text: the value through AspectToStringConverter, else AspectToStringFormat.</summary>
        public string GetStringValue(object rowObject)
        {
            object value = GetValue(rowObject);
            if (AspectToStringConverter != null) return AspectToStringConverter(value) ?? "";
            if (!string.IsNullOrEmpty(AspectToStringFormat)) return string.Format(AspectToStringFormat, value);
            return value == null ? "" : value.ToString();
        }
    }

    public class FormatRowEventArgs : EventArgs
    {
        public ListViewItem Item { get; internal set; }
        public object Model { get; internal set; }
        public int DisplayIndex { get; internal set; }
    }

    public class CellClickEventArgs : EventArgs
    {
        public object Model { get; internal set; }
        public int ColumnIndex { get; internal set; }
        public ListViewItem Item { get; internal set; }
    }

    public class ObjectListView : ListView, ISupportInitialize
    {
        public enum ColumnSelectBehaviour
        {
            None,
            InlineMenu,
            Submenu,
            ModelDialog
        }

        private readonly List<object> objects = new List<object>();
        private OLVColumn sortColumn;
        private SortOrder sortOrder = SortOrder.None;

        public event EventHandler<FormatRowEventArgs> FormatRow;
        public event EventHandler<CellClickEventArgs> ButtonClick;

        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();
        public Color AlternateRowBackColor { get; set; } = Color.Empty;
        public bool UseAlternatingBackColors { get; set; }
        public bool UseCellFormatEvents { get; set; }
        /// <summary>
        /// From CellEditUseWholeCell down to UseFiltering, every setting is only stored in this
        /// stub and never read, unlike ObjectListView, which applies them to row height, headers,
        /// selection colours, column menus and filtering.
        /// </summary>
        public bool CellEditUseWholeCell { get; set; }
        public Rectangle? CellPadding { get; set; }
        public int HeaderMinimumHeight { get; set; }
        public bool HeaderWordWrap { get; set; }
        public bool IncludeColumnHeadersInCopy { get; set; }
        public int RowHeight { get; set; }
        public bool SelectColumnsOnRightClick { get; set; }
        public ColumnSelectBehaviour SelectColumnsOnRightClickBehaviour { get; set; }
        public Color SelectedBackColor { get; set; }
        public bool ShowHeaderInAllViews { get; set; }
        public bool SortGroupItemsByPrimaryColumn { get; set; }
        public bool UseFilterIndicator { get; set; }
        public bool UseFiltering { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public object SelectedObject
        {
            get { return SelectedItems.Count > 0 ? SelectedItems[0].Tag : null; }
            set
            {
                foreach (ListViewItem item in Items) item.Selected = ReferenceEquals(item.Tag, value);
            }
        }

        public void SetObjects(IEnumerable collection)
        {
            objects.Clear();
            if (collection != null) objects.AddRange(collection.Cast<object>());
            BuildList();
        }

        public void AddObject(object modelObject)
        {
            objects.Add(modelObject);
            BuildList();
        }

        public void RemoveObject(object modelObject)
        {
            objects.Remove(modelObject);
            BuildList();
        }

        /// <summary>
        /// modelObject is ignored and every row is rebuilt from the stored list, while
        /// ObjectListView refreshes only the row of the object it is given.
        /// </summary>
        public void RefreshObject(object modelObject)
        {
            BuildList();
        }

        /// <summary>Orders the rows by the column's value.</summary>
        public void Sort(OLVColumn column, SortOrder order)
        {
            sortColumn = column;
            sortOrder = order;
            BuildList();
        }

        private void BuildList()
        {
            object selected = SelectedObject;
            IEnumerable<object> shown = objects;
            if (sortColumn != null && sortOrder != SortOrder.None)
            {
                Comparison<object> compare = (a, b) => Comparer.Default.Compare(sortColumn.GetValue(a), sortColumn.GetValue(b));
                var sorted = objects.ToList();
                sorted.Sort((a, b) => sortOrder == SortOrder.Ascending ? compare(a, b) : compare(b, a));
                shown = sorted;
            }

            var columns = Columns.OfType<OLVColumn>().ToList();
            var imageColumn = columns.FirstOrDefault(c => c.ImageGetter != null);
            BeginUpdate();
            Items.Clear();
            int index = 0;
            foreach (object model in shown)
            {
                var item = new ListViewItem(columns.Count > 0 ? columns[0].GetStringValue(model) : model.ToString());
                foreach (var column in columns.Skip(1)) item.SubItems.Add(column.GetStringValue(model));
                item.Tag = model;
                if (imageColumn != null && imageColumn.ImageGetter(model) is int imageIndex) item.ImageIndex = imageIndex;
                if (UseAlternatingBackColors && index % 2 == 1) item.BackColor = AlternateRowBackColor;
                Items.Add(item);
                if (UseCellFormatEvents && FormatRow != null)
                    FormatRow(this, new FormatRowEventArgs { Item = item, Model = model, DisplayIndex = index });
                item.Selected = selected != null && ReferenceEquals(model, selected);
                index++;
            }
            EndUpdate();
        }

        /// <summary>A click on a cell of a button column raises ButtonClick.</summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            ListViewItem item = GetItemAt(e.X, e.Y);
            if (item == null) return;
            int left = item.Bounds.Left;
            for (int i = 0; i < Columns.Count; i++)
            {
                int right = left + Columns[i].Width;
                if (e.X >= left && e.X < right)
                {
                    if (Columns[i] is OLVColumn column && column.IsButton && ButtonClick != null)
                        ButtonClick(this, new CellClickEventArgs { Model = item.Tag, ColumnIndex = i, Item = item });
                    return;
                }
                left = right;
            }
        }
    }
}
