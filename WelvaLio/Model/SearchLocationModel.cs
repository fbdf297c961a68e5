/*
 * Pairs a string Key with a collection of LocationModel values; the constructor assigns both
 * public fields by reference, without copying the collection.
 */
using System.Collections.ObjectModel;

namespace WelvaLio.Model
{
    public class SearchLocationModel
    {
        public ObservableCollection<LocationModel> Values;
        public string Key;

        public SearchLocationModel(string Key, ObservableCollection<LocationModel> Values)
        {
            this.Key = Key;
            this.Values = Values;
        }
    }
}
