/*
 * Checks how each movement and motive enumeration is converted to and from its database key, all
 * through one generic routine. A single fact calls the routine once per enumeration. Each call
 * passes the helper's ToString and FromString pair, a member to parse by its name, a lowercase key
 * with the member it must give, and the value FromString falls back to.
 */
using System;
using Xunit;

namespace Evlatia.Entities.Tests
{
    /// <summary>
    /// Conversión de las claves de la base de datos en enumeraciones y de vuelta.
    /// </summary>
    public class CodigosTests
    {
        /// <summary>
        /// Cada clave de ToString vuelve a su miembro; el nombre de un miembro y una clave en minúsculas se
        /// aceptan; un texto desconocido o numérico da el predeterminado del helper.
        /// </summary>
        private static void Convierte<T>(Func<T, string> toString, Func<string, T> fromString, T miembro, string minuscula, T deMinuscula, T predeterminado)
            where T : struct, Enum
        {
            // Round trip: every member's key must parse back to that same member, so two members
            // sharing one key would fail here.
            foreach (T valor in Enum.GetValues<T>())
                Assert.Equal(valor, fromString(toString(valor)));
            // FromString also accepts the member's own name, e.g. "Salida" gives
            // TipoMovimiento.Salida.
            Assert.Equal(miembro, fromString(miembro.ToString()));
            // Keys match without regard to case, so "s" gives the same member as "S".
            Assert.Equal(deMinuscula, fromString(minuscula));
            // A numeric string must give the fallback rather than be read as the enumeration's
            // underlying number.
            Assert.Equal(predeterminado, fromString("3"));
            Assert.Equal(predeterminado, fromString("XYZ"));
        }

        [Fact]
        public void ClavesNombresYPredeterminados()
        {
            // The last argument is each helper's fallback, e.g. any unknown text gives
            // TipoMovimiento.Entrada.
            Convierte<TipoMovimiento>(TipoMovimientoHelper.ToString, TipoMovimientoHelper.FromString, TipoMovimiento.Salida, "s", TipoMovimiento.Salida, TipoMovimiento.Entrada);
            Convierte<StatusMovimiento>(StatusMovimientoHelper.ToString, StatusMovimientoHelper.FromString, StatusMovimiento.Aplicado, "a", StatusMovimiento.Aplicado, StatusMovimiento.NoAplicado);
            Convierte<StatusMovimientoFisico>(StatusMovimientoFisicoHelper.ToString, StatusMovimientoFisicoHelper.FromString, StatusMovimientoFisico.Cancelado, "c", StatusMovimientoFisico.Cancelado, StatusMovimientoFisico.NoAplicado);
            Convierte<StatusMovimientoDisponible>(StatusMovimientoDisponibleHelper.ToString, StatusMovimientoDisponibleHelper.FromString, StatusMovimientoDisponible.Aplicado, "a", StatusMovimientoDisponible.Aplicado, StatusMovimientoDisponible.Pendiente);
            Convierte<TipoOrigenFiscal>(TipoOrigenFiscalHelper.ToString, TipoOrigenFiscalHelper.FromString, TipoOrigenFiscal.Compras, "c", TipoOrigenFiscal.Compras, TipoOrigenFiscal.Ventas);
            Convierte<TipoOrigenFisico>(TipoOrigenFisicoHelper.ToString, TipoOrigenFisicoHelper.FromString, TipoOrigenFisico.Peticiones, "p", TipoOrigenFisico.Peticiones, TipoOrigenFisico.Ventas);
            Convierte<MotivoFiscal>(MotivoFiscalHelper.ToString, MotivoFiscalHelper.FromString, MotivoFiscal.DevolucionProveedor, "sd", MotivoFiscal.DevolucionProveedor, MotivoFiscal.FacturacionVenta);
            // For MotivoFisico the lowercase key "gt" gives SERVICIO_TIENDA, a different member
            // from CAMBIO_FISICO, which is parsed by name.
            Convierte<MotivoFisico>(MotivoFisicoHelper.ToString, MotivoFisicoHelper.FromString, MotivoFisico.CAMBIO_FISICO, "gt", MotivoFisico.SERVICIO_TIENDA, MotivoFisico.VENTA_SUCURSAL);
        }
    }
}
