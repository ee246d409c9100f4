using System;
using System.Data;
using Telnotra.Entities;

namespace Evlatia.Entities
{
    /// <summary>
    /// Proporciona métodos para administrar los tipos de datos <see cref="System.Enum"/> <see cref="StatusMovimientoFisico"/>
    /// </summary>
    public class StatusMovimientoFisicoHelper
    {
        /// <summary>
        /// Convierte el valor especificado en una <see cref="String"/>
        /// </summary>
        /// <param name="value"></param>
        public static string ToString(StatusMovimientoFisico value)
        {
            // Todos and unmapped values give "0", which FromString maps back to Todos.
            switch (value)
            {
                case StatusMovimientoFisico.Pendiente: return "P";
                case StatusMovimientoFisico.Aplicado: return "A";
                case StatusMovimientoFisico.NoAplicado: return "N";
                case StatusMovimientoFisico.Cancelado: return "C";
                default: return "0";
            }
        }
        /// <summary>
        /// Convierte el valor especificado en una <see cref="StatusMovimientoFisico"/>
        /// </summary>
        /// <param name="value"></param>
        public static StatusMovimientoFisico FromString(string value)
        {
            // Null or empty text gives NoAplicado, not the "P" default that FromReader uses.
            if (!string.IsNullOrEmpty(value))
            {
                // A member name matches here as written, because IsDefined compares with case.
                if (Enum.IsDefined(typeof(StatusMovimientoFisico), value))
                    return (StatusMovimientoFisico)Enum.Parse(typeof(StatusMovimientoFisico), value);
                value = value.ToUpper();

                // The letter codes match in either case.
                switch (value)
                {
                    case "P": return StatusMovimientoFisico.Pendiente;
                    case "A": return StatusMovimientoFisico.Aplicado;
                    case "N": return StatusMovimientoFisico.NoAplicado;
                    case "C": return StatusMovimientoFisico.Cancelado;
                    case "0": return StatusMovimientoFisico.Todos;
                }
            }
            // Unknown or empty codes give NoAplicado. FromReader only gets here when a column has
            // a value that is not a known code, because an empty column is first replaced with
            // "P".
            return StatusMovimientoFisico.NoAplicado;
        }
        /// <summary>
        /// Convierte el valor especificado en la enumeración <see cref="StatusMovimientoFisico"/> correspondiente
        /// </summary>
        /// <param name="value"></param>
        public static StatusMovimientoFisico FromString(object value)
        {
            // Non-string values, DBNull among them, become null and give NoAplicado.
            return FromString(value as string);
        }
        /// <summary>
        /// Establece la enumeración <see cref="StatusMovimientoFisico"/> a partir de los datos del reader
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="nombre"></param>
        /// <param name="predeterminado"></param>
        public static StatusMovimientoFisico FromReader(IDataReader reader, string nombre = "CveStatus", string predeterminado = "P")
        {
            return FromString(Entity.GetString(reader, nombre, predeterminado));
        }
    }
}
