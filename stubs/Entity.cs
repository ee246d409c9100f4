// Stand-in for Entity, Entidad, Auditoria, IEntityList and EntityException of the outside
// Telnotra.Entities framework, which cannot be had here: only the members that Evlatia.Entities calls.
using System;
using System.Data;
using System.Globalization;

namespace Telnotra.Entities
{
    /// <summary>
    /// Proporciona los métodos para obtener los valores de las columnas del registro actual de un DataReader.
    /// </summary>
    public abstract class Entity
    {
        /// <summary>
        /// Obtiene el valor de la columna indicada, o null si la columna no existe o su valor es nulo.
        /// </summary>
        /// <param name="reader">DataReader con los datos del registro.</param>
        /// <param name="nombre">Nombre de la columna; no distingue mayúsculas de minúsculas.</param>
        /// <param name="requerido">Indica si la columna debe existir en el registro.</param>
        /// <exception cref="ArgumentNullException">reader</exception>
        /// <exception cref="EntityException">Debe especificar un reader válido. Parameter name: reader</exception>
        /// <exception cref="IndexOutOfRangeException">nombre, si la columna es requerida y no existe.</exception>
        private static object GetValue(IDataReader reader, string nombre, bool requerido)
        {
            if (reader == null)
                throw new ArgumentNullException("reader");
            if (reader.IsClosed)
                throw new EntityException("Debe especificar un reader válido.", "reader");
            for (int i = 0; i < reader.FieldCount; i++)
                if (string.Equals(reader.GetName(i), nombre, StringComparison.OrdinalIgnoreCase))
                    return reader.IsDBNull(i) ? null : reader.GetValue(i);
            if (requerido)
                throw new IndexOutOfRangeException(nombre);
            return null;
        }

        /// <summary>
        /// Obtiene un entero sin signo de la columna indicada, que debe existir; un valor nulo da 0.
        /// </summary>
        public static uint GetUInt(IDataReader reader, string nombre)
        {
            return GetUInt(GetValue(reader, nombre, true), 0);
        }

        /// <summary>
        /// Obtiene un entero sin signo de la columna indicada, o el predeterminado si no existe o es nula.
        /// </summary>
        public static uint GetUInt(IDataReader reader, string nombre, uint predeterminado)
        {
            return GetUInt(GetValue(reader, nombre, false), predeterminado);
        }

        private static uint GetUInt(object value, uint predeterminado)
        {
            return value == null ? predeterminado : Convert.ToUInt32(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Obtiene el texto de la columna indicada, que debe existir; un valor nulo da una cadena vacía.
        /// </summary>
        public static string GetString(IDataReader reader, string nombre)
        {
            return Convert.ToString(GetValue(reader, nombre, true), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Obtiene el texto de la columna indicada, o el predeterminado si no existe, es nula o está vacía.
        /// </summary>
        public static string GetString(IDataReader reader, string nombre, string predeterminado)
        {
            string value = Convert.ToString(GetValue(reader, nombre, false), CultureInfo.InvariantCulture);
            return value.Length == 0 ? predeterminado : value;
        }

        /// <summary>
        /// Obtiene la fecha de la columna indicada, que debe existir; un valor nulo da <see cref="DateTime.MinValue"/>.
        /// </summary>
        public static DateTime GetDateTime(IDataReader reader, string nombre)
        {
            object value = GetValue(reader, nombre, true);
            return value == null ? DateTime.MinValue : Convert.ToDateTime(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Obtiene el decimal de la columna indicada, que debe existir; un valor nulo da 0.
        /// </summary>
        public static decimal GetDecimal(IDataReader reader, string nombre)
        {
            object value = GetValue(reader, nombre, true);
            return value == null ? decimal.Zero : Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Obtiene el <see cref="Status"/> de la columna indicada, o el predeterminado si no existe, es nula o está vacía.
        /// </summary>
        public static Status GetStatus(IDataReader reader, string nombre, Status predeterminado)
        {
            string value = GetString(reader, nombre, string.Empty);
            return value.Length == 0 ? predeterminado : StatusHelper.FromString(value);
        }
    }

    /// <summary>
    /// Entidad base que se extrae del registro actual de un DataReader.
    /// </summary>
    public abstract class Entidad : Entity
    {
        /// <summary>
        /// Extrae los datos de la entidad del registro actual de un DataReader.
        /// </summary>
        /// <param name="reader">DataReader con los datos del registro.</param>
        public virtual void Extract(IDataReader reader)
        {
            // La entidad base no tiene columnas propias; cada Get valida el reader.
        }
    }

    /// <summary>
    /// Entidad base de los registros auditados.
    /// </summary>
    public abstract class Auditoria : Entidad
    {
    }

    /// <summary>
    /// Lista de entidades que se completa a partir de un DataReader.
    /// </summary>
    public interface IEntityList
    {
        /// <summary>
        /// Extrae una entidad por cada registro restante del DataReader.
        /// </summary>
        void Extract(IDataReader reader);
    }

    /// <summary>
    /// Excepción de un argumento no válido para una entidad.
    /// </summary>
    public class EntityException : ArgumentException
    {
        /// <summary>
        /// Inicializa la excepción con el mensaje y el parámetro que la causan.
        /// </summary>
        public EntityException(string message, string paramName)
            : base(message, paramName)
        {
        }
    }
}
