namespace Evlatia.Entities
{
	using System;
	using System.Data;

	using Telnotra.Entities;

	/// <summary>
	/// Define el tipo de origen del registro de existencia.
	/// </summary>
	public enum TipoOrigenFiscal
	{
		/// <summary>
		/// The fiscal and physical origin enums share names but not numbers. For example,
		/// AjusteInventario is 4 here and 5 in TipoOrigenFisico, and only the physical one has
		/// Peticiones. Never cast between them.
		/// </summary>
		Todos = 0,
		Ventas = 1,
		Compras = 2,
		ServicioTecnico = 3,
		AjusteInventario = 4
	}

	public enum TipoOrigenFisico
	{
		Todos = 0,
		Ventas = 1,
		Compras = 2,
		Peticiones = 3,
		ServicioTecnico = 4,
		AjusteInventario = 5
	}

	/// <summary>
	/// Implementa funciones auxiliares estaticas para convertir tipos de origenes de registros de existencia.
	/// </summary>
	public class TipoOrigenFiscalHelper
	{

		/// <summary>
		/// Convierte un origen de registro de existencia a la cadena de su representación correspondiente.
		/// </summary>
		/// <param name="value">Origen para convertir en su representación de cadena.</param>
		/// <returns>Cadena correspondiente al origen de registro de existencia especificado.</returns>
		public static string ToString(TipoOrigenFiscal value)
		{
			switch (value)
			{
				case TipoOrigenFiscal.Ventas:				// Origen por Ventas.
					return "V";							// Retorna abreviatura para el Origen por Ventas.
				case TipoOrigenFiscal.Compras:				// Origen por Compras.
					return "C";							// Retorna abreviatura para el Origen por Compras.
				case TipoOrigenFiscal.ServicioTecnico:		// Origen por Servicio Técnico
					return "S";
				case TipoOrigenFiscal.AjusteInventario:		// Origen por Ajuste de Inventario
					return "A";
				default:
					return "0";							// Retorna "0" si el origen no está definido.
			}
		}

		/// <summary>
		/// Convierte una cadena de representación en el tipo de registro de existencia correspondiente.
		/// </summary>
		/// <param name="value">Cadena que contiene la representación a convertir.</param>
		/// <returns>Tipo de registro de existencia correspondiente a la cadena de representación especificada.</returns>
		public static TipoOrigenFiscal FromString(string value)
		{
			// Null or empty input returns Ventas.
			if (!string.IsNullOrEmpty(value))
			{
				// Matches only when the input equals a member name exactly, so it is tested before
				// upper-casing; other text goes on to the single-letter codes below.
				if (Enum.IsDefined(typeof(TipoOrigenFiscal), value))	// Si está definido el origen de registro solicitado
					return (TipoOrigenFiscal)Enum.Parse(typeof(TipoOrigenFiscal), value);
				value = value.ToUpper();

				switch (value)
				{
					case "V":				// Origen por Ventas.
						return TipoOrigenFiscal.Ventas;			// Retorna origen por ventas.
					case "C":				// Origen por Compras.
						return TipoOrigenFiscal.Compras;		// Retorna origen por compras.
					case "S":				// Origen por Servicio Técnico
						return TipoOrigenFiscal.ServicioTecnico;
					case "A":				// Origen por Ajuste de Inventario
						return TipoOrigenFiscal.AjusteInventario;
					case "0":				// Todos los origenes
						return TipoOrigenFiscal.Todos;
				}
			}
			// Unknown codes fall back to Ventas instead of failing, so a bad origin code reads as
			// a sale.
			return TipoOrigenFiscal.Ventas;			// Retorna origen por ventas, predeterminado.
		}

		/// <summary>
		/// Convierte un objeto que contiene la representación de un origen de registro de existencia.
		/// </summary>
		/// <param name="value">Valor que se desea convertir en un origen de registro de existencia.</param>
		/// <returns>Origen de registro de existencia correspondiente al valor especificado.</returns>
		public static TipoOrigenFiscal FromString(object value)
		{
			// DBNull and other non-string values become null and return Ventas.
			return FromString(value as string);
		}

		/// <summary>
		/// Obtiene el origen de registro de existencia de un DataReader.
		/// </summary>
		/// <param name="reader">DataReader del cual deseamos obtener el Origen.</param>
		/// <param name="nombre">Nombre del campo a obtener.</param>
		/// <param name="predeterminado">Valor predeterminado en caso de que no exista el campo.</param>
		/// <returns>Origen de registro de existencia obtenido a través de un DataReader.</returns>
		public static TipoOrigenFiscal FromReader(IDataReader reader, string nombre = "CveOrigen", string predeterminado = "V")
		{
			// "predeterminado" is used only when the column is missing. An unrecognized value
			// still falls back to Ventas inside FromString.
			return FromString(Entity.GetString(reader, nombre, predeterminado));
		}
	}
}
