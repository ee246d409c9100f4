namespace Evlatia.Entities
{
	using System;
	using System.Data;

	using Telnotra.Entities;

	/// <summary>
	/// Define el motivo del registro de existencia.
	/// </summary>
	public enum MotivoFiscal
	{
		Todos = 0,
		FacturacionVenta = 1,
		CancelacionVenta = 2,
		Compra = 3,
		DevolucionProveedor = 4,
		AjusteInventario = 5
	}
	/// <summary>
	/// Define el motivo del registro de existencia.
	/// </summary>
	public enum MotivoFisico
	{
		/// <summary>
		/// The numbers are independent of MotivoFiscal. Equal numbers in the two enums do not mean
		/// the same motive, so never cast one enum to the other.
		/// </summary>
		TODOS = 0,
		VENTA_SUCURSAL = 1,
		VENTA_DOMICILIO = 2,
		NO_ENTREGADO = 3,
		CANCELACION_VENTA = 4,
		TRANSFERENCIA_INVENTARIO = 5,
		TRANSFERENCIA_VENTA = 6,
		COMPRA = 7,
		SERVICIO_CLIENTE = 8,
		SERVICIO_TIENDA = 9,
		CAMBIO_FISICO = 10,
		TERMINO_SERVICIO = 11,
		AJUSTE_INVENTARIO = 12
	}

	/// <summary>
	/// Implementa funciones auxiliares estaticas para convertir motivos de registro de existencia.
	/// </summary>
	public class MotivoFiscalHelper
	{
		/// <summary>
		/// Convierte un motivo de registro de existencia a la cadena de su representación correspondiente.
		/// </summary>
		/// <param name="value">Motivo a convertir en su representación de cadena.</param>
		/// <returns>Cadena correspondiente al motivo de registro de existencia especificado.</returns>
		public static string ToString(MotivoFiscal value)
		{
			switch (value)
			{
				case MotivoFiscal.FacturacionVenta:				// Facturación de venta.
					return "VF";							// Retorna abreviatura de facturación de venta.
				case MotivoFiscal.CancelacionVenta:				// Cancelación de venta.
					return "VC";							// Retorna abreviatura de cancelación de venta.
				case MotivoFiscal.Compra:					// Compras por Notas de entrada.
					return "CC";							// Retorna abreviatura de compra por nota de entrada.
				case MotivoFiscal.DevolucionProveedor:		// Devolución de Mercancía a Proveedor.
					return "SD";							// Retorna Abreviatura de devoluciones a provedor.
				case MotivoFiscal.AjusteInventario:			// Ajuste de Inventario.
					return "AA";							// Retorna Abreviatura de la entrada mediante Ajustes.
				default:
					return "0";								// Retorna el valor de todos.
			}
		}

		/// <summary>
		/// Convierte una cadena de representación en el motivo de registro de existencia correspondiente.
		/// </summary>
		/// <param name="value">Cadena que contiene la representación a convertir.</param>
		/// <returns>Motivo correspondiente a la cadena de representación especificada.</returns>
		public static MotivoFiscal FromString(string value)
		{
			// Null and empty input skip both lookups and return the FacturacionVenta fallback.
			if (!string.IsNullOrEmpty(value))
			{
				// Enum.IsDefined with a string compares member names exactly and case-sensitively,
				// so the name is tested as written, before upper-casing; the short codes are
				// handled by the switch below.
				if (Enum.IsDefined(typeof(MotivoFiscal), value))    // Si está definido el motivo solicitado
					return (MotivoFiscal)Enum.Parse(typeof(MotivoFiscal), value);   // Obtiene motivo de la representación.
				value = value.ToUpper();
				
				switch (value)
				{
					case "VF":              // Facturación de venta.
						return MotivoFiscal.FacturacionVenta;                     // Retorna la facturación de venta.
					case "VC":                  // Cancelación de venta.
						return MotivoFiscal.CancelacionVenta;                    // Retorna la cancelación de venta.
					// Both "C" and "CC" read as Compra, but ToString only writes "CC", so "C"
					// never round-trips.
					case "C":                      // Compra por Nota
					case "CC":
						return MotivoFiscal.Compra;			 // Retorna Compra por Nota
					case "SD":                   // Devolución de Mercancía a Proveedor
						return MotivoFiscal.DevolucionProveedor;			// Retorna Devolución de Mercancía a Proveedor
					case "AA":				// Ajustes de Inventario
						return MotivoFiscal.AjusteInventario;			// Retorna Ajustes de Inventario
					case "0":				// Todos los motivos
						return MotivoFiscal.Todos;			// Retorna el valor de todos
				}
			}
			// Unknown codes are not rejected. They silently become FacturacionVenta, so a bad code
			// in the data is indistinguishable from a real sale invoice.
			return MotivoFiscal.FacturacionVenta;	// Retorna facturacion de venta, cuando no se encuentra una representación.
		}

		/// <summary>
		/// Convierte un objeto que contiene la representación de un motivo de registro de existencia.
		/// </summary>
		/// <param name="value">Valor que se desea convertir en un motivo de registro de existencia.</param>
		/// <returns>Motivo de registro de existencia correspondiente al valor especificado.</returns>
		public static MotivoFiscal FromString(object value)
		{
			// Any non-string object, including DBNull, becomes null through "as" and so returns
			// the fallback.
			return FromString(value as string);
		}

		/// <summary>
		/// Obtiene el motivo de registro de existencia de un DataReader.
		/// </summary>
		/// <param name="reader">DataReader del cual deseamos obtener el dato.</param>
		/// <param name="nombre">Nombre del campo a obtener.</param>
		/// <param name="predeterminado">Valor predeterminado en caso de que no exista el campo.</param>
		/// <returns>Motivo de registro de existencia obtenido a través de un DataReader.</returns>
		public static MotivoFiscal FromReader(IDataReader reader, string nombre = "CveMotivo", string predeterminado = "VF")
		{
			// The fallback "VF" applies only when the column is missing. A present but
			// unrecognized code still reaches FromString's own fallback, which gives the same
			// value.
			return FromString(Entity.GetString(reader, nombre, predeterminado));
		}



	}
}
