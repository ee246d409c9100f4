namespace Evlatia.Entities
{
	using System;
	using System.Data;

	using Telnotra.Entities;

	/// <summary>
	/// Define el tipo de movimiento del registro de existencia.
	/// </summary>
	public enum TipoMovimiento
	{
		Todos = 0,
		Entrada = 1,
		Salida = 2
	}

	/// <summary>
	/// Implementa funciones auxiliares estaticas para convertir tipos de movimiento.
	/// </summary>
	public class TipoMovimientoHelper
	{
		/// <summary>
		/// Convierte el tipo de movimiento a la cadena de su representación correspondiente.
		/// </summary>
		/// <param name="value">Tipo de movimiento a convertir en su representación de cadena.</param>
		/// <returns>Cadena correspondiente a tipo de movimiento especificado.</returns>
		public static string ToString(TipoMovimiento value)
		{
			switch (value)
			{
				case TipoMovimiento.Entrada:				// Tipo de Movimiento de Entrada
					return "E";							// Retorna abreviatura para el tipo de Movimiento de Entrada
				case TipoMovimiento.Salida:					// Tipo de Movimiento de Salida
					return "S";							// Retorna abreviatura para el tipo de Movimiento de Salida
				default:
					return "0";							// Retorna "0" si el tipo de Movimiento no está definido.
			}
		}

		/// <summary>
		/// Convierte una cadena de representación en tipo de movimiento correspondiente.
		/// </summary>
		/// <param name="value">Cadena que contiene la representación a convertir.</param>
		/// <returns>Tipo de operación correspondiente a la cadena de representación especificada.</returns>
		public static TipoMovimiento FromString(string value)
		{
			// Empty, null and unknown codes return Entrada. Only an exact "E" or "S" (in any case),
			// or the "0" of Todos, is read as a real code.
			if (!string.IsNullOrEmpty(value))
			{
				if (Enum.IsDefined(typeof(TipoMovimiento), value))         // Si está definido el tipo de movimiento solicitado
					return (TipoMovimiento)Enum.Parse(typeof(TipoMovimiento), value);    // Obtiene tipo de movimiento de la representación.
				value = value.ToUpper();

				switch (value)
				{
					case "E":                   // Tipo de Movimiento de Entrada
						return TipoMovimiento.Entrada;              // Retorna entrada.
					case "S":                    // Tipo de Movimiento de Salida
						return TipoMovimiento.Salida;				// Retorna salida.
					case "0":                    // Todos los tipos de movimiento
						return TipoMovimiento.Todos;				// Retorna todos.
				}
			}
			return TipoMovimiento.Entrada;	// Retorna Entrada, cuando no se encuentra una representación.
		}

		/// <summary>
		/// Convierte un objeto que contiene la representación de un tipo de movimiento.
		/// </summary>
		/// <param name="value">Valor que se desea convertir en un tipo de movimiento.</param>
		/// <returns>Tipo de movimiento correspondiente al valor especificado.</returns>
		public static TipoMovimiento FromString(object value)
		{
			// Non-string values become null through "as" and yield Entrada.
			return FromString(value as string);
		}

		/// <summary>
		/// Obtiene el tipo de movimiento de un DataReader.
		/// </summary>
		/// <param name="reader">DataReader del cual deseamos obtener el dato.</param>
		/// <param name="nombre">Nombre del campo a obtener.</param>
		/// <param name="predeterminado">Valor predeterminado en caso de que no exista el campo.</param>
		/// <returns>Tipo de movimiento obtenido a través de un DataReader.</returns>
		public static TipoMovimiento FromReader(IDataReader reader, string nombre = "CveTipo", string predeterminado = "E")
		{
			return FromString(Entity.GetString(reader, nombre, predeterminado));
		}

	}
}
