// Stand-in for Status, Logical and their helpers of the outside Telnotra.Entities framework: only
// the members that Evlatia.Entities calls.
using System.Data;

namespace Telnotra.Entities
{
    /// <summary>
    /// Define el estatus de una entidad.
    /// </summary>
    public enum Status
    {
        Activo,
        Inactivo
    }

    /// <summary>
    /// Define un valor lógico Si o No.
    /// </summary>
    public enum Logical
    {
        Si,
        No
    }

    /// <summary>
    /// Convierte las claves de estatus ("A", "I") en <see cref="Status"/>.
    /// </summary>
    public class StatusHelper
    {
        /// <summary>
        /// Convierte la clave especificada en un <see cref="Status"/>; una clave desconocida da Activo.
        /// </summary>
        public static Status FromString(string value)
        {
            return string.Equals(value, "I", System.StringComparison.OrdinalIgnoreCase) ? Status.Inactivo : Status.Activo;
        }

        /// <summary>
        /// Obtiene el <see cref="Status"/> de la columna indicada del reader.
        /// </summary>
        public static Status FromReader(IDataReader reader, string nombre, string predeterminado)
        {
            return FromString(Entity.GetString(reader, nombre, predeterminado));
        }
    }

    /// <summary>
    /// Convierte las claves lógicas ("S", "N") en <see cref="Logical"/>.
    /// </summary>
    public class LogicalHelper
    {
        /// <summary>
        /// Obtiene el <see cref="Logical"/> de la columna indicada del reader; una clave desconocida da No.
        /// </summary>
        public static Logical FromReader(IDataReader reader, string nombre, string predeterminado)
        {
            return string.Equals(Entity.GetString(reader, nombre, predeterminado), "S", System.StringComparison.OrdinalIgnoreCase) ? Logical.Si : Logical.No;
        }
    }
}
