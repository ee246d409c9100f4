/*
 * Builds an in-memory table of physical stock movements, opens a data reader over it, lets
 * ExistenciasFisicas turn the rows into entities and prints one console line per movement. The
 * list is built and enumerated inside the using block, so the reader is still open while it is
 * read and is closed afterwards.
 */
using System;
using System.Data;
using Evlatia.Entities;

namespace Evlatia.Entities.Example
{
    /// <summary>
    /// Ejemplo de uso: carga movimientos de existencia física de un DataReader y los imprime.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            // Las filas que devolvería la consulta de movimientos físicos, con sus claves.
            DataTable tabla = new DataTable("ExistenciaFisica");
            tabla.Columns.Add("IdArticulo", typeof(int));
            tabla.Columns.Add("IdSucursal", typeof(int));
            tabla.Columns.Add("CveOrigen", typeof(string));
            tabla.Columns.Add("CveTipo", typeof(string));
            tabla.Columns.Add("CveMotivo", typeof(string));
            tabla.Columns.Add("Cantidad", typeof(int));
            tabla.Columns.Add("ExistenciaAnterior", typeof(int));
            tabla.Columns.Add("ExistenciaPosterior", typeof(int));
            tabla.Columns.Add("Observaciones", typeof(string));
            tabla.Columns.Add("CveStatus", typeof(string));
            tabla.Columns.Add("FAplicado", typeof(DateTime));
            // These are the same origin, type, motive and status keys that ListasTests reads as
            // Compras, Entrada, COMPRA and Aplicado for a physical movement.
            tabla.Rows.Add(1001, 3, "C", "E", "CC", 12, 5, 17, "Compra a proveedor", "A", new DateTime(2026, 12, 1));
            // A null FAplicado reads as DateTime.MinValue, so this row and the next print "no"
            // instead of a date.
            tabla.Rows.Add(1001, 3, "V", "S", "VS", 2, 17, 15, "Venta en sucursal", "P", DBNull.Value);
            tabla.Rows.Add(2040, 7, "P", "S", "TT", 4, 9, 5, "Transferencia", "C", DBNull.Value);

            using (IDataReader reader = tabla.CreateDataReader())
            {
                // The constructor fills the list from all rows of the reader, as ListasTests shows
                // by checking Count right after construction.
                ExistenciasFisicas existencias = new ExistenciasFisicas(reader);
                // Aplicado is compared with DateTime.MinValue because that is the value a null
                // date column gives, which marks a movement not yet applied.
                foreach (ExistenciaFisica existencia in existencias)
                    Console.WriteLine("Artículo {0}, sucursal {1}: {2} {3} ({4}, {5}), {6} -> {7}, {8}, aplicado {9}: {10}",
                        existencia.IdArticulo, existencia.IdSucursal, existencia.Movimiento, existencia.Cantidad,
                        existencia.Origen, existencia.Motivo, existencia.Anterior, existencia.Posterior,
                        existencia.Status, existencia.Aplicado == DateTime.MinValue ? "no" : existencia.Aplicado.ToString("yyyy-MM-dd"),
                        existencia.Observaciones);
            }
        }
    }
}
