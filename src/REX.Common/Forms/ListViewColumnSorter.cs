using System.Collections;
using System.Windows.Forms;

namespace REX.Common.Forms
{
    /// <summary>
    /// Comparer that sorts ListView rows by the text of one column, case-insensitively; a header
    /// click sorts by that column and flips direction on repeat clicks.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        /// <summary>
        /// Never null-checked outside the constructor, so Enable and Sort need a non-null list
        /// view.
        /// </summary>
        ListView listViewRef;
        bool Enabled = false;

        int ImageIndexAscending;
        /// <summary>
        /// These defaults are overwritten by the constructor arguments.
        /// </summary>
        int ImageIndexDescending = 1;
        int ImageIndexNone = 2;

        int ColumnToSort;
        SortOrder OrderOfSort;
        CaseInsensitiveComparer ObjectCompare;

        public bool Enable
        {
            set
            {
                // Disable
                if (!value && Enabled)
                {
                    // Delegado quitado
                    if (listViewRef.ListViewItemSorter != null)
                    {
                        // Disabling only takes effect when the list still holds a sorter;
                        // otherwise Enabled stays true.
                        listViewRef.ListViewItemSorter = null;

                        // Activa el evento de la lista
                        listViewRef.Sorting = SortOrder.None;

                        // Borra los iconos
                        foreach (ColumnHeader columnActual in listViewRef.Columns)
                        {
                            columnActual.ImageIndex = ImageIndexNone;
                        }


                        Enabled = false;
                    }
                }

                // Enable
                if (value && !Enabled)
                {
                    // A sorter the list already holds is kept, even if it is another one, but
                    // Enabled still becomes true.
                    if (listViewRef.ListViewItemSorter == null)
                    {
                        // Activo el comparador
                        listViewRef.ListViewItemSorter = this;
                    }

                    Enabled = true;
                }
            }
        }

        /// <summary>
        /// The image indexes point into the list's header image list; all headers start on the
        /// "none" image and sorting is switched on at once.
        /// </summary>
        public ListViewColumnSorter(ListView listView, int imageIndexAscending, int imageIndexDescending, int imageIndexNone)
        {
            // Clases
            ColumnToSort = 0;
            OrderOfSort = SortOrder.None;
            ObjectCompare = new CaseInsensitiveComparer();


            ImageIndexAscending = imageIndexAscending;
            ImageIndexDescending = imageIndexDescending;
            ImageIndexNone = imageIndexNone;

            listViewRef = listView;


            if (listViewRef != null)
            {
                // Evento click de las columnas
                listViewRef.ColumnClick += new ColumnClickEventHandler(listViewRef_ColumnClick);

                // Borra los iconos
                foreach (ColumnHeader columnActual in listViewRef.Columns)
                {
                    columnActual.ImageIndex = ImageIndexNone;
                }

                // Activa el comparador
                Enable = true;
            }
        }

        /// <summary>
        /// Clicking the current column toggles between ascending and descending; a new column
        /// clears the old arrow and starts ascending. Column must be a valid header index.
        /// </summary>
        public void Sort(int Column)
        {
            // Activa el comparador
            Enable = true;

            // Pone la flecha y orden correcto
            if (Column == SortColumn)
            {
                // From None the first toggle goes to Ascending, since only Ascending flips to
                // Descending.
                if (Order == SortOrder.Ascending)
                {
                    // Reverse the current sort direction for this column.
                    listViewRef.Columns[Column].ImageIndex = ImageIndexDescending;
                    Order = SortOrder.Descending;
                }
                else
                {
                    // Set the column number that is to be sorted; default to ascending.
                    listViewRef.Columns[Column].ImageIndex = ImageIndexAscending;
                    Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Quita la flecha de la columna que hay actualmente activa
                listViewRef.Columns[SortColumn].ImageIndex = ImageIndexNone;

                // Pone la flecha de la columna en pulsada
                listViewRef.Columns[Column].ImageIndex = ImageIndexAscending;

                // Set the column number that is to be sorted; default to ascending.
                SortColumn = Column;
                Order = SortOrder.Ascending;
            }

            // Sort runs after the order is set, because Compare reads ColumnToSort and OrderOfSort
            // on every call.
            listViewRef.Sort();
        }


        private void listViewRef_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            Sort(e.Column);
        }

        /// <summary>
        /// Rows need a subitem at the sort column or the indexer throws. With order None every pair
        /// compares equal, so the rows keep no defined order.
        /// </summary>
        public int Compare(object x, object y)
        {
            int compareResult;
            ListViewItem listviewX, listviewY;

            // Cast the objects to be compared to ListViewItem objects
            listviewX = (ListViewItem)x;
            listviewY = (ListViewItem)y;

            // Compare the two items
            compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text,
                                                    listviewY.SubItems[ColumnToSort].Text);

            // Calculate correct return value based on object comparison
            if (OrderOfSort == SortOrder.Ascending)
            {
                // Ascending sort is selected, return normal result of compare operation
                return compareResult;
            }
            else if (OrderOfSort == SortOrder.Descending)
            {
                // Descending sort is selected, return negative result of compare operation
                return (-compareResult);
            }
            else
            {
                // Return '0' to indicate they are equal
                return 0;
            }
        }

        protected int SortColumn
        {
            get
            {
                return ColumnToSort;
            }
            set
            {
                ColumnToSort = value;
            }
        }


        public SortOrder Order
        {
            get
            {
                return OrderOfSort;
            }
            set
            {
                OrderOfSort = value;
            }
        }
    }
}
