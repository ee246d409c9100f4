using System.Data;

namespace Evlatia.Entities.Tests
{
    /// <summary>
    /// Arma un DataReader con las columnas y filas indicadas, como el que devuelve una consulta.
    /// </summary>
    internal static class Filas
    {
        public static IDataReader Reader(string columnas, params object[][] filas)
        {
            DataTable tabla = new DataTable();
            foreach (string columna in columnas.Split(','))
                tabla.Columns.Add(columna, typeof(object));
            foreach (object[] fila in filas)
                tabla.Rows.Add(fila);
            return tabla.CreateDataReader();
        }
    }
}
