// Stand-in for the print system's client library Print3d: printers, driver properties, drivers
// and queues. A queue's Driver and a driver's Properties show what the print system holds as of
// their last Refresh(), and nothing before it.
using System.Collections.Generic;

namespace Print3d
{
    public class Printer
    {
        public Printer(string i_model_id)
        {
            ModelId = i_model_id;
        }

        public string ModelId { get; }
    }

    public class Property
    {
        public Property(string i_name, string i_value)
        {
            Name = i_name;
            Value = i_value;
        }

        public string Name { get; }
        public string Value { get; }
    }

    public class Driver
    {
        public Driver(IEnumerable<Printer> ip_printers, IEnumerable<Property> ip_properties)
        {
            mp_printers = ip_printers;
            mp_held_properties = ip_properties;
            mp_properties = new List<Property>();
        }

        IEnumerable<Printer> mp_printers;
        IEnumerable<Property> mp_held_properties;
        List<Property> mp_properties;

        public IEnumerable<Printer> GetSupportedPrinters()
        {
            return mp_printers;
        }

        public IEnumerable<Property> Properties
        {
            get { return mp_properties; }
        }

        public void Refresh()
        {
            mp_properties = new List<Property>(mp_held_properties);
        }
    }

    public class Queue
    {
        public Queue(Driver ip_driver)
        {
            mp_held_driver = ip_driver;
        }

        Driver mp_held_driver;

        public Driver Driver { get; private set; }

        public void Refresh()
        {
            Driver = mp_held_driver;
        }
    }
}
