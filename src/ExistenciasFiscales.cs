namespace Evlatia.Entities
{
	using System.Diagnostics;
	using System.Collections.Generic;
	using System.Data;

	using Telnotra.Entities;

	/// <summary>
	/// Lista de registros de existencia.
	/// </summary>
	public class ExistenciasFiscales : List<ExistenciaFiscal>, IEntityList
	{
		/// <summary>
		/// Inicializa la clase para agregar elementos nuevos.
		/// </summary>
		public ExistenciasFiscales()
			: base()
		{
		}

		/// <summary>
		/// Crea una instancia de la clase con la capacidad inicial especificada.
		/// </summary>
		/// <param name="capacity">Capacidad inicial del arreglo de registros.</param>
		public ExistenciasFiscales(int capacity)
			: base(capacity)
		{
		}

		/// <summary>
		/// Crea una instancia de la clase con los elementos de la colecccion especificada.
		/// </summary>
		/// <param name="list">Colección con elementos iniciales.</param>
		public ExistenciasFiscales(IEnumerable<ExistenciaFiscal> list)
			: base(list)
		{
		}

		/// <summary>
		/// Crea una instancia de la clase completando la lista con datos de un DataReader.
		/// </summary>
		/// <param name="reader">Data reader con los datos a extraer.</param>
		public ExistenciasFiscales(IDataReader reader)
		{
			Extract(reader);
		}

		/// <summary>
		/// Extrae información para cada registro de existencia a partir de un DataReader.
		/// </summary>
		/// <param name="reader">Data reader con los datos a extraer.</param>
		public void Extract(IDataReader reader)
		{
			// These are debug-only checks. In release a null or closed reader fails at Read()
			// instead.
			Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
			Debug.Assert(reader.IsClosed == false, "No es posible leer datos a partir de ldata reader especificado.");

			// Each row yields one new record appended to the list. The list is not cleared first,
			// and no rows leave it unchanged.
			while (reader.Read())
				Add(new ExistenciaFiscal(reader));
		}

	}
}
