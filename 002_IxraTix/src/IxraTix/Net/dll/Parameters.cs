/*
 * Holds every input for one job in one object: the general, plan, profile and section settings,
 * the list of profile readings and the sections grouped under string keys.
 */
using System.Collections.Generic;
using static IxraTix.Net.dll.Utility;

namespace IxraTix.Net.dll
{
    public class Parameters
    {
        public ParametriGenerali paramGenerali = new ParametriGenerali();
        public ParametriPlanimetria paramPlanimetria = new ParametriPlanimetria();
        public ParametriProfilo paramProfilo = new ParametriProfilo();
        public ParametriSezioni paramSezioni = new ParametriSezioni();
        public List<DatiProfilo> datiProfilo = new List<DatiProfilo>();
        /// <summary>
        /// Starts empty, and each key maps to its own list.
        /// </summary>
        public Dictionary<string, List<Sezione>> sezioni = new Dictionary<string, List<Sezione>>();
    }
}
