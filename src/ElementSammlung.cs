/*
 * Holds a list of ElementSet objects, empty after construction; Init appends two labelled sets and
 * initialises each, assuming the list was empty before.
 */
namespace WelteLin
{
    using System.Collections.Generic;

    public class ElementSammlung
    {
        public List<ElementSet> sets;

        public ElementSammlung()
        {
            this.sets = new List<ElementSet>();
        }

        public void Init()
        {
            this.sets.Add(new ElementSet());
            this.sets[0].Bezeichung = "Normale Anzeige";
            this.sets[0].Init();
            this.sets.Add(new ElementSet());
            this.sets[1].Bezeichung = "Kurze Anzeige";
            this.sets[1].Init();
        }
    }
}
