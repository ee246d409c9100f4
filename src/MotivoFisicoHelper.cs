using System;
using System.Data;
using Telnotra.Entities;

namespace Evlatia.Entities
{
    /// <summary>
    /// Proporciona métodos para administrar los tipos de datos <see cref="System.Enum"/> <see cref="MotivoFisico"/>
    /// </summary>
    public class MotivoFisicoHelper
    {
        /// <summary>
        /// Convierte el valor especificado en una <see cref="String"/>
        /// </summary>
        /// <param name="value"></param>
        public static string ToString(MotivoFisico value)
        {
            // These two-letter codes must stay the same as the ones in FromString below, so that a
            // value can be converted to text and back.
            switch (value)
            {
                case MotivoFisico.VENTA_SUCURSAL: return "VS";
                case MotivoFisico.VENTA_DOMICILIO: return "VD";
                case MotivoFisico.NO_ENTREGADO: return "VN";
                case MotivoFisico.CANCELACION_VENTA: return "VC";
                case MotivoFisico.TRANSFERENCIA_INVENTARIO: return "TT";
                case MotivoFisico.TRANSFERENCIA_VENTA: return "TV";
                case MotivoFisico.COMPRA: return "CC";
                case MotivoFisico.SERVICIO_CLIENTE: return "GC";
                case MotivoFisico.SERVICIO_TIENDA: return "GT";
                case MotivoFisico.CAMBIO_FISICO: return "CF";
                case MotivoFisico.TERMINO_SERVICIO: return "TS";
                case MotivoFisico.AJUSTE_INVENTARIO: return "AA";
                // TODOS and unmapped values give "0", which FromString reads as TODOS.
                default: return "0";
            }
        }
        /// <summary>
        /// Convierte el valor especificado en una <see cref="MotivoFisico"/>
        /// </summary>
        /// <param name="value"></param>
        public static MotivoFisico FromString(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                value = value.ToUpper();
                // The members here are named in capitals, so a full name such as "venta_sucursal"
                // is also accepted once upper-cased.
                if (Enum.IsDefined(typeof(MotivoFisico), value)) return (MotivoFisico)Enum.Parse(typeof(MotivoFisico), value);

                // Two-letter codes are checked only after names, so a code never overrides a
                // member name.
                switch (value)
                {
                    case "VS": return MotivoFisico.VENTA_SUCURSAL;          // Venta de sucursal
                    case "VD": return MotivoFisico.VENTA_DOMICILIO;         // Venta a domicilio
                    case "VN": return MotivoFisico.NO_ENTREGADO;            // Venta no entregada
                    case "VC": return MotivoFisico.CANCELACION_VENTA;       // Cancelación de venta
                    case "TT": return MotivoFisico.TRANSFERENCIA_INVENTARIO;// Transferencia de inventario
                    case "TV": return MotivoFisico.TRANSFERENCIA_VENTA;     // Transferencia de venta
                    case "TS": return MotivoFisico.TERMINO_SERVICIO;        // Servicio terminado
                    case "CC": return MotivoFisico.COMPRA;                  // Compra
                    case "GC": return MotivoFisico.SERVICIO_CLIENTE;        // Garantía de cliente
                    case "GT": return MotivoFisico.SERVICIO_TIENDA;         // Garantía de sucursal
                    case "CF": return MotivoFisico.CAMBIO_FISICO;           // Cambio físico
                    case "AA": return MotivoFisico.AJUSTE_INVENTARIO;       // Ajuste de inventario
                    case "0": return MotivoFisico.TODOS;                    // Todos los motivos
                }
            }
            // Empty or unknown text gives VENTA_SUCURSAL.
            return MotivoFisico.VENTA_SUCURSAL;
        }
        /// <summary>
        /// Convierte el valor especificado en la enumeración <see cref="MotivoFisico"/> correspondiente
        /// </summary>
        /// <param name="value"></param>
        public static MotivoFisico FromString(object value)
        {
            // Non-string input becomes null and gives VENTA_SUCURSAL.
            return FromString(value as string);
        }
        /// <summary>
        /// Establece la enumeración <see cref="MotivoFisico"/> a partir de los datos del reader
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="nombre"></param>
        /// <param name="predeterminado"></param>
        public static MotivoFisico FromReader(IDataReader reader, string nombre = "CveMotivo", string predeterminado = "VS")
        {
            // An empty CveMotivo is replaced with "VS", which also gives VENTA_SUCURSAL.
            return FromString(Entity.GetString(reader, nombre, predeterminado));
        }
    }
}
