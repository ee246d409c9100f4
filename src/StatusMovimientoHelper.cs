namespace Evlatia.Entities
{
	using System;
	using System.Data;

	using Telnotra.Entities;

	/// <summary>
	/// Define el estatus de un registro de existencia.
	/// </summary>
	public enum StatusMovimiento
	{
		/// <summary>
		/// The three status enums number their members differently. For example, Aplicado is 2 here
		/// and 3 in StatusMovimientoFisico, so convert between them by name or code, never by cast.
		/// </summary>
		Todos = 0,
		NoAplicado = 1,
		Aplicado = 2
	}

	/// <summary>
	/// Define el estatus de un registro de existencia disponible.
	/// </summary>
	public enum StatusMovimientoDisponible
	{
		Todos = 0,
		Pendiente = 1,
		Aplicado = 2
	}

	/// <summary>
	/// Define el estatus de un registro de existencia física.
	/// </summary>
	public enum StatusMovimientoFisico
	{
		Todos = 0,
		Pendiente = 1,
		NoAplicado = 2,
		Aplicado = 3,
		Cancelado = 4
	}

	/// <summary>
	/// Implementa funciones auxiliares estaticas para convertir estatus de registro de existencia.
	/// </summary>
	public class StatusMovimientoHelper
	{
		/// <summary>
		/// Convierte un estatus de movimiento a la cadena de su representación correspondiente.
		/// </summary>
		/// <param name="value">Estatus de operación para convertir a su representación de cadena.</param>
		/// <returns>Cadena correspondiente al estatus de operación especificado.</returns>
		public static string ToString(StatusMovimiento value)
		{
			switch (value)
			{
				case StatusMovimiento.Aplicado:				// Estatus de Aplicado.
					return "A";							// Retorna abreviatura para el Estatus de Aplicado.
				case StatusMovimiento.NoAplicado:			// Extatus de No Aplicado.
					return "N";							// Retorna abreviatura para el Estatus de No Aplicado.
				default:
					return "0";								// Retorna "0" si el estatus no está definido.
			}
		}

		/// <summary>
		/// Convierte una cadena de representación en estatus de movimiento correspondiente.
		/// </summary>
		/// <param name="value">Cadena que contiene la representación a convertir.</param>
		/// <returns>Status de movimiento correspondiente a la cadena de representación especificada.</returns>
		public static StatusMovimiento FromString(string value)
		{
			// Null, empty or unknown codes all give NoAplicado, so an unreadable status never
			// reads as applied.
			if (!string.IsNullOrEmpty(value))
			{
				if (Enum.IsDefined(typeof(StatusMovimiento), value))    // Si está definido el estatus de movimiento solicitado
					return (StatusMovimiento)Enum.Parse(typeof(StatusMovimiento), value);
				value = value.ToUpper();

				switch (value)
				{
					case "A":               // Estatus de Aplicado.
						return StatusMovimiento.Aplicado;               // Retorna el estatus de aplicado.
					case "N":               // Estatus de No Aplicado.
						return StatusMovimiento.NoAplicado;             // Retorna el estatus de No aplicado.
					case "0":               // Todos los estatus.
						return StatusMovimiento.Todos;                  // Retorna todos los estatus.
				}
			}
			return StatusMovimiento.NoAplicado;        // Si no se encuentra una representación, regreso el estatus de "No aplicado"
		}

		/// <summary>
		/// Convierte un objeto que contiene la representación del estatus de un movimiento.
		/// </summary>
		/// <param name="value">Valor que se desea convertir en un estatus de movimiento.</param>
		/// <returns>Estatus de movimiento correspondiente al valor especificado.</returns>
		public static StatusMovimiento FromString(object value)
		{
			// Non-string values, DBNull among them, give null and therefore NoAplicado.
			return FromString(value as string);
		}

		/// <summary>
		/// Obtiene el estatus de operación de un DataReader.
		/// </summary>
		/// <param name="reader">DataReader del cual deseamos obtener el dato.</param>
		/// <param name="nombre">Nombre del campo a obtener.</param>
		/// <param name="predeterminado">Valor predeterminado en caso de que no exista el campo.</param>
		/// <returns>Estatus de movimiento obtenido a través de un DataReader.</returns>
		public static StatusMovimiento FromReader(IDataReader reader, string nombre = "CveStatus", string predeterminado = "N")
		{
			return FromString(Entity.GetString(reader, nombre, predeterminado));
		}

	}
}
