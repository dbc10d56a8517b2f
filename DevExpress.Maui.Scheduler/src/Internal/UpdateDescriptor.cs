using System;
using System.Collections.Generic;

namespace DevExpress.Maui.Scheduler.Internal {
    /// <summary>
    /// What one change of a view brings: the logical indices of the containers that were not
    /// there before.
    /// </summary>
    public class UpdateDescriptor {
        public List<int> NewContainers { get; } = new List<int>();
    }

    public class UpdateDescriptorEventArgs : EventArgs {
        public UpdateDescriptorEventArgs(UpdateDescriptor updateDescriptor) {
            UpdateDescriptor = updateDescriptor;
        }
        public UpdateDescriptor UpdateDescriptor { get; }
    }

    /// <summary>
    /// A time given as a row position: rows of the time scale counted from the top of the actual
    /// visible time.
    /// </summary>
    public class TimeToPositionEventArgs : EventArgs {
        public TimeToPositionEventArgs(double rowIndex) {
            RowIndex = rowIndex;
        }
        public double RowIndex { get; }
    }

    public static class ListExtensions {
        /// <summary>
        /// The index of the item whose key equals key in a list sorted by that key; a negative
        /// number when there is none.
        /// </summary>
        public static int BinarySearch<T>(this IReadOnlyList<T> list, int key, Func<T, int> keySelector) {
            int low = 0, high = list.Count - 1;
            while(low <= high) {
                int middle = low + (high - low) / 2;
                int middleKey = keySelector(list[middle]);
                if(middleKey == key)
                    return middle;
                if(middleKey < key)
                    low = middle + 1;
                else
                    high = middle - 1;
            }
            return ~low;
        }
    }
}
