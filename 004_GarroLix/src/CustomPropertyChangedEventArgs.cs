/*
 * Event data carrying one MarkerEdtBindData value, set once by the constructor and readable
 * afterwards.
 */
using System;

namespace GarroLix
{
    public class CustomPropertyChangedEventArgs : System.EventArgs
    {
        public MarkerEdtBindData DataChanged { get; set; }

        public CustomPropertyChangedEventArgs(MarkerEdtBindData dataChanged)
        {
            this.DataChanged = dataChanged;
        }
    }
}
