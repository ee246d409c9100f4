/*
 * Each fact builds a reader with Filas.Reader from a column list and rows, passes it to a list
 * constructor and checks Count and the fields of each entity. Filas types every column as object,
 * so each value reaches the entity with the type it was written with. The rows mix an int, a long,
 * a numeric string and a decimal, so the checks also cover conversion to uint and decimal. Key
 * columns are checked after their conversion into enumerations, and the same letter can give
 * different members depending on the column.
 */
using System;
using Telnotra.Entities;
using Xunit;

namespace Evlatia.Entities.Tests
{
    /// <summary>
    /// Cada lista lee todas las filas del reader y convierte las claves en enumeraciones.
    /// </summary>
    public class ListasTests
    {
        [Fact]
        public void Existencias()
        {
            // The second row gives IdArticulo as a long and Cantidad as the string "7". Both must
            // come out as uint 11 and 7, so the read converts the stored value instead of unboxing
            // it.
            Existencias lista = new Existencias(Filas.Reader("IdArticulo,IdSucursal,Cantidad",
                new object[] { 10, 2, 35 },
                new object[] { 11L, 3, "7" }));

            // A Count equal to the number of rows shows that the constructor reads every row of
            // the reader.
            Assert.Equal(2, lista.Count);
            Assert.Equal(new uint[] { 10, 2, 35 }, new[] { lista[0].IdArticulo, lista[0].IdSucursal, lista[0].Cantidad });
            Assert.Equal(new uint[] { 11, 3, 7 }, new[] { lista[1].IdArticulo, lista[1].IdSucursal, lista[1].Cantidad });
        }

        [Fact]
        public void ExistenciasDescripcion()
        {
            ExistenciasDescripcion lista = new ExistenciasDescripcion(Filas.Reader("IdArticulo,IdSucursal,Cantidad,Grupo,Bodega,Descripcion",
                new object[] { 10, 2, 35, 4, 1, "Cable" },
                new object[] { 11, 3, 0, 5, 2, "Pila" }));

            Assert.Equal(2, lista.Count);
            Assert.Equal(35u, lista[0].Cantidad);
            // Grupo and Bodega are the fields this entity adds beside the stock quantity and the
            // Descripcion text.
            Assert.Equal(new uint[] { 4, 1 }, new[] { lista[0].Grupo, lista[0].Bodega });
            Assert.Equal("Cable", lista[0].Descripcion);
            Assert.Equal(new uint[] { 11, 5, 2 }, new[] { lista[1].IdArticulo, lista[1].Grupo, lista[1].Bodega });
            Assert.Equal("Pila", lista[1].Descripcion);
        }

        [Fact]
        public void ExistenciaArticulos()
        {
            // IdSucursal comes before IdArticulo here. Columns are found by name, so their order
            // in the reader does not matter.
            ExistenciaArticulos lista = new ExistenciaArticulos(Filas.Reader("IdSucursal,IdArticulo,Empresa,Estado,Ciudad,Grupo,Sucursal,Descripcion",
                new object[] { 2, 10, 1, 14, 39, 4, 20, "Cable" },
                new object[] { 3, 11, 1, 15, 40, 5, 30, "Pila" }));

            Assert.Equal(2, lista.Count);
            Assert.Equal(new uint[] { 2, 10, 1, 14, 39, 4, 20 }, new[] { lista[0].IdSucursal, lista[0].IdArticulo, lista[0].Empresa,
                lista[0].Estado, lista[0].Ciudad, lista[0].Grupo, lista[0].Sucursal });
            Assert.Equal("Cable", lista[0].Descripcion);
            Assert.Equal(new uint[] { 3, 30 }, new[] { lista[1].IdSucursal, lista[1].Sucursal });
            Assert.Equal("Pila", lista[1].Descripcion);
        }

        [Fact]
        public void ExistenciaArticulosPrecio()
        {
            // Precio is given as a decimal in the first row and as the string "15.5" in the
            // second. Both must come out as the same decimal values.
            ExistenciaArticulosPrecio lista = new ExistenciaArticulosPrecio(Filas.Reader("IdSucursal,IdArticulo,Empresa,Estado,Ciudad,Grupo,Sucursal,Descripcion,IdRegion,IdPrecio,Precio",
                new object[] { 2, 10, 1, 14, 39, 4, 20, "Cable", 6, 100, 129.90m },
                new object[] { 3, 11, 1, 15, 40, 5, 30, "Pila", 7, 101, "15.5" }));

            Assert.Equal(2, lista.Count);
            // IdRegion and IdPrecio are the identifiers this entity adds to the stock-per-article
            // fields.
            Assert.Equal(new uint[] { 10, 6, 100 }, new[] { lista[0].IdArticulo, lista[0].IdRegion, lista[0].IdPrecio });
            Assert.Equal(129.90m, lista[0].Precio);
            Assert.Equal("Cable", lista[0].Descripcion);
            Assert.Equal(new uint[] { 11, 7, 101 }, new[] { lista[1].IdArticulo, lista[1].IdRegion, lista[1].IdPrecio });
            Assert.Equal(15.5m, lista[1].Precio);
        }

        [Fact]
        public void ExistenciasFisicas()
        {
            // The time of day in this value checks that Aplicado keeps the full timestamp and not
            // only the date.
            DateTime aplicado = new DateTime(2026, 12, 1, 9, 30, 0);
            // The first row is an applied purchase entry with every field filled. The second is a
            // cancelled outgoing transfer with a null FAplicado, and empty strings and zeros in
            // the invoice and supplier columns.
            ExistenciasFisicas lista = new ExistenciasFisicas(Filas.Reader("IdArticulo,IdOrigen,IdSucursal,IdSucursalRef,CveOrigen,CveTipo,CveMotivo,IdMotivoCambioEntrada,Cantidad,ExistenciaAnterior,ExistenciaPosterior,Descripcion,Procedencia,Observaciones,CveStatus,UAplicado,FAplicado,UAplicadoNombre,factura,facturacfdi,rfcprov,idprov",
                new object[] { 10, 500, 2, 4, "C", "E", "CC", 0, 12, 5, 17, "Cable", "Proveedor", "Compra", "A", 8, aplicado, "Ana", "F-1", "CFDI-1", "XAXX010101000", 77 },
                new object[] { 11, 501, 3, 2, "P", "S", "TT", 9, 4, 9, 5, "Pila", "Sucursal 3", "Traspaso", "C", 0, DBNull.Value, "", "", "", "", 0 }));

            Assert.Equal(2, lista.Count);
            ExistenciaFisica compra = lista[0];
            // IdSucursalRef is read into IdReferencia and UAplicado into AplicadoPor, so the
            // column names and property names differ.
            Assert.Equal(new uint[] { 10, 500, 2, 4, 12, 5, 17, 8, 77 }, new[] { compra.IdArticulo, compra.IdOrigen, compra.IdSucursal,
                compra.IdReferencia, compra.Cantidad, compra.Anterior, compra.Posterior, compra.AplicadoPor, compra.idprov });
            // CveOrigen "C" gives Compras here, while the same "C" in CveStatus gives Cancelado in
            // the second row.
            Assert.Equal(TipoOrigenFisico.Compras, compra.Origen);
            Assert.Equal(TipoMovimiento.Entrada, compra.Movimiento);
            Assert.Equal(MotivoFisico.COMPRA, compra.Motivo);
            Assert.Equal(StatusMovimientoFisico.Aplicado, compra.Status);
            // The timestamp read from FAplicado must match the one written, including its time of
            // day.
            Assert.Equal(aplicado, compra.Aplicado);
            Assert.Equal(new[] { "Cable", "Proveedor", "Compra", "Ana", "F-1", "CFDI-1", "XAXX010101000" }, new[] { compra.Descripcion,
                compra.Procedencia, compra.Observaciones, compra.AplicadoPorNombre, compra.factura, compra.facturacfdi, compra.rfcprov });

            ExistenciaFisica traspaso = lista[1];
            // IdMotivoCambioEntrada is checked only on the second row, where it is 9; the first
            // row carries 0.
            Assert.Equal(9u, traspaso.IdMotivoCambioEntrada);
            Assert.Equal(TipoOrigenFisico.Peticiones, traspaso.Origen);
            Assert.Equal(TipoMovimiento.Salida, traspaso.Movimiento);
            // Motive key "TT" gives TRANSFERENCIA_INVENTARIO and origin "P" gives Peticiones.
            Assert.Equal(MotivoFisico.TRANSFERENCIA_INVENTARIO, traspaso.Motivo);
            Assert.Equal(StatusMovimientoFisico.Cancelado, traspaso.Status);
            // A null FAplicado gives DateTime.MinValue and not an exception.
            Assert.Equal(DateTime.MinValue, traspaso.Aplicado);
        }

        [Fact]
        public void ExistenciasFiscales()
        {
            DateTime aplicado = new DateTime(2026, 11, 30);
            // Fiscal movements use their own enumerations. Origin "S" gives ServicioTecnico, and
            // origin "A" gives AjusteInventario.
            ExistenciasFiscales lista = new ExistenciasFiscales(Filas.Reader("IdArticulo,IdOrigen,CveOrigen,CveTipo,CveMotivo,Cantidad,ExistenciaAnterior,ExistenciaPosterior,Observaciones,CveStatus,UAplicado,FAplicado",
                new object[] { 10, 500, "S", "S", "SD", 3, 8, 5, "Devolución", "A", 8, aplicado },
                new object[] { 11, 501, "A", "E", "AA", 2, 0, 2, "Ajuste", "N", 0, DBNull.Value }));

            Assert.Equal(2, lista.Count);
            ExistenciaFiscal devolucion = lista[0];
            Assert.Equal(new uint[] { 10, 500, 3, 8, 5, 8 }, new[] { devolucion.IdArticulo, devolucion.IdOrigen, devolucion.Cantidad,
                devolucion.Anterior, devolucion.Posterior, devolucion.AplicadoPor });
            // The same key "S" gives ServicioTecnico in CveOrigen and Salida in CveTipo.
            Assert.Equal(TipoOrigenFiscal.ServicioTecnico, devolucion.Origen);
            Assert.Equal(TipoMovimiento.Salida, devolucion.Movimiento);
            Assert.Equal(MotivoFiscal.DevolucionProveedor, devolucion.Motivo);
            Assert.Equal(StatusMovimiento.Aplicado, devolucion.Status);
            Assert.Equal("Devolución", devolucion.Observaciones);
            Assert.Equal(aplicado, devolucion.Aplicado);

            ExistenciaFiscal ajuste = lista[1];
            Assert.Equal(TipoOrigenFiscal.AjusteInventario, ajuste.Origen);
            Assert.Equal(TipoMovimiento.Entrada, ajuste.Movimiento);
            Assert.Equal(MotivoFiscal.AjusteInventario, ajuste.Motivo);
            // Status "N" gives NoAplicado, which is also the fiscal status fallback checked in
            // CodigosTests.
            Assert.Equal(StatusMovimiento.NoAplicado, ajuste.Status);
            Assert.Equal(DateTime.MinValue, ajuste.Aplicado);
        }

        [Fact]
        public void ExistenciasDisponibles()
        {
            DateTime aplicado = new DateTime(2026, 12, 2);
            // Available-stock movements reuse TipoOrigenFisico and MotivoFisico but have their own
            // status enumeration, in which "P" gives Pendiente.
            ExistenciasDisponibles lista = new ExistenciasDisponibles(Filas.Reader("IdArticulo,IdOrigen,IdSucursal,CveOrigen,CveTipo,CveMotivo,Cantidad,ExistenciaAnterior,ExistenciaPosterior,Observaciones,CveStatus,UAplicado,FAplicado",
                new object[] { 10, 500, 2, "V", "S", "VD", 1, 6, 5, "A domicilio", "A", 8, aplicado },
                new object[] { 11, 501, 3, "S", "E", "GC", 1, 0, 1, "Garantía", "P", 0, DBNull.Value }));

            Assert.Equal(2, lista.Count);
            ExistenciaDisponible venta = lista[0];
            Assert.Equal(new uint[] { 10, 500, 2, 1, 6, 5, 8 }, new[] { venta.IdArticulo, venta.IdOrigen, venta.IdSucursal, venta.Cantidad,
                venta.Anterior, venta.Posterior, venta.AplicadoPor });
            Assert.Equal(TipoOrigenFisico.Ventas, venta.Origen);
            Assert.Equal(TipoMovimiento.Salida, venta.Movimiento);
            // Motive "VD" gives VENTA_DOMICILIO, the same member it gives for a physical movement
            // in ReglasTests.
            Assert.Equal(MotivoFisico.VENTA_DOMICILIO, venta.Motivo);
            Assert.Equal(StatusMovimientoDisponible.Aplicado, venta.Status);
            Assert.Equal("A domicilio", venta.Observaciones);
            Assert.Equal(aplicado, venta.Aplicado);

            ExistenciaDisponible garantia = lista[1];
            // Origin "S" gives ServicioTecnico in TipoOrigenFisico as well as in the fiscal
            // origin.
            Assert.Equal(TipoOrigenFisico.ServicioTecnico, garantia.Origen);
            Assert.Equal(TipoMovimiento.Entrada, garantia.Movimiento);
            // Motive "GC" gives SERVICIO_CLIENTE.
            Assert.Equal(MotivoFisico.SERVICIO_CLIENTE, garantia.Motivo);
            Assert.Equal(StatusMovimientoDisponible.Pendiente, garantia.Status);
            Assert.Equal(DateTime.MinValue, garantia.Aplicado);
        }

        [Fact]
        public void SeriesArticulos()
        {
            // CveStatus is read into the framework Status: "A" gives Activo and "I" gives
            // Inactivo.
            SeriesArticulos lista = new SeriesArticulos(Filas.Reader("IdKardex,Serie,CveStatus",
                new object[] { 900, "SN-001", "A" },
                new object[] { 901, "SN-002", "I" }));

            Assert.Equal(2, lista.Count);
            Assert.Equal(new uint[] { 900, 901 }, new[] { lista[0].IdKardex, lista[1].IdKardex });
            Assert.Equal(new[] { "SN-001", "SN-002" }, new[] { lista[0].Serie, lista[1].Serie });
            Assert.Equal(new[] { Status.Activo, Status.Inactivo }, new[] { lista[0].Status, lista[1].Status });
        }

        [Fact]
        public void MotivosCambioEntrada()
        {
            // Motivo stays as its text key. CveSolicitarNC, CveBonificacion and CveServicio hold
            // "S" or "N" flags read as Logical, and CveTipo gives the movement type.
            MotivosCambioEntrada lista = new MotivosCambioEntrada(Filas.Reader("Motivo,Descripcion,CveTipo,CveSolicitarNC,CveBonificacion,CveServicio,CveStatus",
                new object[] { "DF", "Defecto de fábrica", "S", "S", "N", "S", "A" },
                new object[] { "BO", "Bonificación", "E", "N", "S", "N", "I" }));

            Assert.Equal(2, lista.Count);
            MotivoCambioEntrada defecto = lista[0];
            Assert.Equal("DF", defecto.Motivo);
            Assert.Equal("Defecto de fábrica", defecto.Descripcion);
            Assert.Equal(TipoMovimiento.Salida, defecto.Movimiento);
            // The flags are listed in the order GeneraSolicitudNC, EsBonificacion, EsServicio,
            // matching the columns CveSolicitarNC, CveBonificacion and CveServicio.
            Assert.Equal(new[] { Logical.Si, Logical.No, Logical.Si }, new[] { defecto.GeneraSolicitudNC, defecto.EsBonificacion, defecto.EsServicio });
            Assert.Equal(Status.Activo, defecto.Status);

            MotivoCambioEntrada bonificacion = lista[1];
            Assert.Equal("BO", bonificacion.Motivo);
            Assert.Equal(TipoMovimiento.Entrada, bonificacion.Movimiento);
            Assert.Equal(new[] { Logical.No, Logical.Si, Logical.No }, new[] { bonificacion.GeneraSolicitudNC, bonificacion.EsBonificacion, bonificacion.EsServicio });
            Assert.Equal(Status.Inactivo, bonificacion.Status);
        }
    }
}
