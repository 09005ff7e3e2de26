/*
 * Base for graph nodes: holds an ID and the incoming and outgoing edge lists, which are created
 * empty and cannot be replaced from outside.
 */
using System.ComponentModel;

using NordaVan.ADS;

namespace NordaVan {
    public abstract class Vrchol {
        [Browsable(false)]
        public int ID { get; set; }
        [Browsable(false)]
        public Seznam<Hrana> PrichoziHrany { get; private set; }
        [Browsable(false)]
        public Seznam<Hrana> VychoziHrany { get; private set; }

        public Vrchol(){
            PrichoziHrany = new Seznam<Hrana>();
            VychoziHrany = new Seznam<Hrana>();
        }

    }
}
