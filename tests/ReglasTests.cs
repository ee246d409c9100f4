/*
 * Checks how entities react to readers that lack columns, hold nulls or cannot be used. Optional
 * columns that are absent, null or empty take a default. A required column that is null gives an
 * empty value. A required column that is missing throws an exception naming it. A null or closed
 * reader is rejected. Each entity is built straight from a reader positioned with Read, so the
 * single-row constructors are covered apart from the lists.
 */
using System;
using System.Data;
using Telnotra.Entities;
using Xunit;

namespace Evlatia.Entities.Tests
{
    /// <summary>
    /// Reglas de lectura de las entidades: columnas ausentes, valores nulos y readers no válidos.
    /// </summary>
    public class ReglasTests
    {
        [Fact]
        public void ColumnaConPredeterminadoAusenteOVaciaTomaElPredeterminado()
        {
            IDataReader reader = Filas.Reader("IdArticulo,CveMotivo,FAplicado", new object[] { 10, "VD", DBNull.Value });
            // The entity constructors read the current row, so the reader must first be moved onto
            // it.
            reader.Read();
            // Cantidad, CveStatus, CveOrigen and Observaciones are all absent, so ExistenciaFisica
            // treats them as optional, unlike Cantidad for ExistenciaDisponible below.
            ExistenciaFisica sinColumnas = new ExistenciaFisica(reader);

            Assert.Equal(10u, sinColumnas.IdArticulo);
            Assert.Equal(0u, sinColumnas.Cantidad);
            // An absent CveStatus gives Pendiente, although unknown text gives NoAplicado in
            // CodigosTests, so the default for a missing column differs from the fallback for an
            // unknown key.
            Assert.Equal(StatusMovimientoFisico.Pendiente, sinColumnas.Status);
            // An absent CveOrigen gives Ventas, which is also the fallback of the origin helper.
            Assert.Equal(TipoOrigenFisico.Ventas, sinColumnas.Origen);
            Assert.Equal(MotivoFisico.VENTA_DOMICILIO, sinColumnas.Motivo);
            Assert.Equal("", sinColumnas.Observaciones);

            // An empty string and nulls count as missing: empty CveStatus gives Pendiente, null
            // CveTipo gives Entrada and null Cantidad gives 0.
            reader = Filas.Reader("CveStatus,CveTipo,Cantidad,FAplicado", new object[] { "", DBNull.Value, DBNull.Value, DBNull.Value });
            reader.Read();
            ExistenciaFisica vacia = new ExistenciaFisica(reader);

            Assert.Equal(StatusMovimientoFisico.Pendiente, vacia.Status);
            Assert.Equal(TipoMovimiento.Entrada, vacia.Movimiento);
            Assert.Equal(0u, vacia.Cantidad);
        }

        [Fact]
        public void ColumnaRequeridaNulaDaValorVacio()
        {
            // IdOrigen, Observaciones, UAplicado and FAplicado are present but null, so there is
            // no exception. Each takes its empty value: 0, "", 0 and DateTime.MinValue.
            ExistenciasDisponibles lista = new ExistenciasDisponibles(Filas.Reader("IdArticulo,IdOrigen,IdSucursal,Cantidad,ExistenciaAnterior,ExistenciaPosterior,Observaciones,UAplicado,FAplicado",
                new object[] { 10, DBNull.Value, 2, 1, 6, 5, DBNull.Value, DBNull.Value, DBNull.Value }));

            Assert.Equal(0u, lista[0].IdOrigen);
            Assert.Equal("", lista[0].Observaciones);
            Assert.Equal(0u, lista[0].AplicadoPor);
            Assert.Equal(DateTime.MinValue, lista[0].Aplicado);
        }

        [Fact]
        public void ColumnaRequeridaAusenteLaNombra()
        {
            // These are the columns of the test above minus Cantidad, which ExistenciaDisponible
            // requires.
            IDataReader reader = Filas.Reader("IdArticulo,IdOrigen,IdSucursal,ExistenciaAnterior,ExistenciaPosterior,Observaciones,UAplicado,FAplicado",
                new object[] { 10, 500, 2, 6, 5, "", 0, DBNull.Value });
            reader.Read();

            IndexOutOfRangeException error = Assert.Throws<IndexOutOfRangeException>(() => new ExistenciaDisponible(reader));
            // The exception message must name the missing column, so the failing column can be
            // found from the error alone.
            Assert.Contains("Cantidad", error.Message);
        }

        [Fact]
        public void ReaderNuloOCerradoSeRechaza()
        {
            // The cast gives the null literal the IDataReader type for overload resolution, and
            // the rejection must report "reader" as the parameter.
            ArgumentNullException nulo = Assert.Throws<ArgumentNullException>(() => new ExistenciaArticulo((IDataReader)null));
            Assert.Equal("reader", nulo.ParamName);

            IDataReader reader = Filas.Reader("IdArticulo,IdSucursal,Cantidad", new object[] { 10, 2, 35 });
            reader.Close();
            // A closed reader throws EntityException, which derives from ArgumentException, so
            // ParamName is set.
            EntityException cerrado = Assert.Throws<EntityException>(() => new Existencia(reader));
            Assert.Equal("reader", cerrado.ParamName);
            // StartsWith is used because ArgumentException appends the parameter name to Message.
            Assert.StartsWith("Debe especificar un reader válido.", cerrado.Message);
        }
    }
}
