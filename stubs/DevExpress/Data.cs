// Stand-in for the DevExpress grid (not served): reads and writes a row object's fields by name.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;

namespace DevExpress.Data
{
    public static class CampiRiga
    {
        /// <summary>
        /// Proprietà pubbliche del tipo, nell'ordine di dichiarazione.
        /// </summary>
        public static PropertyInfo[] Proprieta(Type tipo)
        {
            return tipo.GetProperties(BindingFlags.Public | BindingFlags.Instance).OrderBy(p => p.MetadataToken).ToArray();
        }

        /// <summary>
        /// Tipo degli elementi di una lista generica, o null.
        /// </summary>
        public static Type TipoElemento(Type lista)
        {
            return lista.IsGenericType && typeof(IList).IsAssignableFrom(lista) ? lista.GetGenericArguments()[0] : null;
        }

        public static object Leggi(object riga, string campo)
        {
            return riga.GetType().GetProperty(campo).GetValue(riga);
        }

        public static void Scrivi(object riga, string campo, object valore)
        {
            var proprieta = riga.GetType().GetProperty(campo);
            var tipo = Nullable.GetUnderlyingType(proprieta.PropertyType) ?? proprieta.PropertyType;
            proprieta.SetValue(riga, valore == null ? null : Convert.ChangeType(valore, tipo));
        }
    }
}
