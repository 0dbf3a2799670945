/*
 * Section drawing settings: X and Y scale factors, a minimum base, units, table header, legend and
 * layer suffix. Numbers start at zero and strings start as null.
 */
namespace IxraTix.Net.dll
{
    public class ParametriSezioni
    {
        public double ScalaX { get; set; }
        public double ScalaY { get; set; }
        public double MinBase { get; set; }
        public string Distanza { get; set; } = null;
        public string udmZenit { get; set; } = null;
        public string intestazione { get; set; } = null;
        public string legenda { get; set; } = null;
        public string suffissoLayer { get; set; } = null;
    }
}
