namespace Evlatia.Entities
{
	using System.Data;

	using Telnotra.Entities;

	/// <summary>
	/// Combina la información de la existencia de un artículo.
	/// </summary>
	public class Existencia : Entidad
	{
		/// <summary>
		/// Referencia al artículo del registro de existencia.
		/// </summary>
		private uint _idarticulo;

		/// <summary>
		/// Referencia a la sucursal del registro de existencia.
		/// </summary>
		private uint _idsucursal;

		/// <summary>
		/// Cantidad involucrada en la existencia.
		/// </summary>
		private uint _cantidad;
		
		/// <summary>
		/// Inicializa la clase para un nuevo registro.
		/// </summary>
		public Existencia()
		{
			// A quantity of 0 with ids of 0 marks a record not yet tied to an article or branch.
			_idarticulo = 0;
			_idsucursal = 0;
			_cantidad = 0;
		}

		/// <summary>
		/// Inicializa la clase a partir de un DataReader.
		/// </summary>
		/// <param name="reader">DataReader con los datos del registro.</param>
		public Existencia(IDataReader reader)
		{
			// The reader must be on a row. Fields come only from Extract, not from the defaults
			// above.
			Extract(reader);
		}

		/// <summary>
		/// Obtiene o establece la referencia al artículo del registro de existencia.
		/// </summary>
		public uint IdArticulo
		{
			get { return _idarticulo; }
			set { _idarticulo = value; }
		}

		/// <summary>
		/// Obtiene o establece la referencia a la sucursal del registro de existencia.
		/// </summary>
		public uint IdSucursal
		{
			get { return _idsucursal; }
			set { _idsucursal = value; }
		}

		/// <summary>
		/// Obtiene o establece la cantidad involucrada en la existencia.
		/// </summary>
		public uint Cantidad
		{
			get { return _cantidad; }
			set { _cantidad = value; }
		}

		/// <summary>
		/// Extrae la información de un registro de existencia de un DataReader.
		/// </summary>
		/// <param name="reader">DataReader con los datos de la cuenta.</param>
		public override void Extract(IDataReader reader)
		{
			base.Extract(reader);
			// A missing column reads as 0. Cantidad is unsigned, so the stock level it holds is
			// never negative.
			_idarticulo = GetUInt(reader, "IdArticulo", 0);
			_idsucursal = GetUInt(reader, "IdSucursal", 0);
			_cantidad = GetUInt(reader, "Cantidad", 0);
		}

	}
}
