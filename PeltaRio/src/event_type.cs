/*
 * Groups an observable, ordered list of Process actions under an event name. The all_action getter
 * creates an empty collection on first read, so callers never get null from it, even after null is
 * assigned through the setter.
 */
using System.Collections.ObjectModel;

namespace PeltaRio
{
    public class event_type
    {
        private ObservableCollection<Process> __all_action;
        public string event_name
        {
            get
            {
               return  this._name;
            }
            set { this._name = value; }
        }

        public ObservableCollection<Process> all_action
        {
            get
            {
                if (this.__all_action == null)
                {
                    this.__all_action = new ObservableCollection<Process>();
                }

                return this.__all_action;
            }

            set
            {
                this.__all_action = value;
            }
        }

        private string _name = "";

    }
}
