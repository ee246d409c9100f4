namespace Evlatia.Entities
{
	using System.Diagnostics;
	using System.Collections.Generic;
	using System.Data;

	using Telnotra.Entities;

	/// <summary>
	/// Lista de registros de existencia.
	/// </summary>
	public class ExistenciasFisicas : List<ExistenciaFisica>, IEntityList
	{
		/// <summary>
		/// Inicializa la clase para agregar elementos nuevos.
		/// </summary>
		public ExistenciasFisicas()
			: base()
		{
		}

		/// <summary>
		/// Crea una instancia de la clase con la capacidad inicial especificada.
		/// </summary>
		/// <param name="capacity">Capacidad inicial del arreglo de registros.</param>
		public ExistenciasFisicas(int capacity)
			: base(capacity)
		{
		}

		/// <summary>
		/// Crea una instancia de la clase con los elementos de la colecccion especificada.
		/// </summary>
		/// <param name="list">Colección con elementos iniciales.</param>
		public ExistenciasFisicas(IEnumerable<ExistenciaFisica> list)
			: base(list)
		{
		}

		/// <summary>
		/// Crea una instancia de la clase completando la lista con datos de un DataReader.
		/// </summary>
		/// <param name="reader">Data reader con los datos a extraer.</param>
		public ExistenciasFisicas(IDataReader reader)
		{
			Extract(reader);
		}

		/// <summary>
		/// Extrae información para cada registro de existencia a partir de un DataReader.
		/// </summary>
		/// <param name="reader">Data reader con los datos a extraer.</param>
		public void Extract(IDataReader reader)
		{
			// These checks run only in debug builds. In release a null reader fails at Read() with
			// a NullReferenceException instead.
			Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
			Debug.Assert(reader.IsClosed == false, "No es posible leer datos a partir de ldata reader especificado.");

			// Reads from the reader's current position to its end and adds one record per row. An
			// empty result leaves the list unchanged. Rows already in the list are kept, so
			// calling this twice appends both result sets.
			while (reader.Read())
				Add(new ExistenciaFisica(reader));
		}

	}
}
