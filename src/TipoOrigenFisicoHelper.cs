using System;
using System.Data;
using Telnotra.Entities;

namespace Evlatia.Entities
{
    /// <summary>
    /// Proporciona métodos para administrar los tipos de datos <see cref="System.Enum"/> <see cref="TipoOrigenFisico"/>
    /// </summary>
    public class TipoOrigenFisicoHelper
    {
        /// <summary>
        /// Convierte el valor especificado en una <see cref="String"/>
        /// </summary>
        /// <param name="value"></param>
        public static string ToString(TipoOrigenFisico value)
        {
            // The letter for each origin must match the matching case in FromString so that the
            // value can be converted back.
            switch (value)
            {
                case TipoOrigenFisico.Ventas: return "V";
                case TipoOrigenFisico.Compras: return "C";
                case TipoOrigenFisico.Peticiones: return "P";
                case TipoOrigenFisico.ServicioTecnico: return "S";
                case TipoOrigenFisico.AjusteInventario: return "A";
                // Todos and unmapped values give "0", which FromString reads as Todos.
                default: return "0";
            }
        }
        /// <summary>
        /// Convierte el valor especificado en una <see cref="TipoOrigenFisico"/>
        /// </summary>
        /// <param name="value"></param>
        public static TipoOrigenFisico FromString(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                // A member name passes this case-sensitive check as written; other spellings go
                // on to the letters.
                if (Enum.IsDefined(typeof(TipoOrigenFisico), value))
                    return (TipoOrigenFisico)Enum.Parse(typeof(TipoOrigenFisico), value);
                value = value.ToUpper();
                
                // Letters match in either case once upper-cased.
                switch (value)
                {
                    case "V": return TipoOrigenFisico.Ventas;
                    case "C": return TipoOrigenFisico.Compras;
                    case "P": return TipoOrigenFisico.Peticiones;
                    case "S": return TipoOrigenFisico.ServicioTecnico;
                    case "A": return TipoOrigenFisico.AjusteInventario;
                    case "0": return TipoOrigenFisico.Todos;
                }
            }
            // Empty, null or unknown text gives Ventas.
            return TipoOrigenFisico.Ventas;
        }
        /// <summary>
        /// Convierte el valor especificado en la enumeración <see cref="TipoOrigenFisico"/> correspondiente
        /// </summary>
        /// <param name="value"></param>
        public static TipoOrigenFisico FromString(object value)
        {
            // DBNull and other non-string values become null and give Ventas.
            return FromString(value as string);
        }
        /// <summary>
        /// Establece la enumeración <see cref="TipoOrigenFisico"/> a partir de los datos del reader
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="nombre"></param>
        /// <param name="predeterminado"></param>
        public static TipoOrigenFisico FromReader(IDataReader reader, string nombre = "CveOrigen", string predeterminado = "V")
        {
            // An empty CveOrigen is replaced with "V" before conversion.
            return FromString(Entity.GetString(reader, nombre, predeterminado));
        }
    }
}
