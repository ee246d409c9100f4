namespace Evlatia.Entities
{
	using System.Diagnostics;
	using System.Collections.Generic;
	using System.Data;

	using Telnotra.Entities;

	/// <summary>
	/// Lista de registros de existencia.
	/// </summary>
	public class Existencias : List<Existencia>, IEntityList
	{
		/// <summary>
		/// Inicializa la clase para agregar elementos nuevos.
		/// </summary>
		public Existencias()
			: base()
		{
		}

		/// <summary>
		/// Crea una instancia de la clase con la capacidad inicial especificada.
		/// </summary>
		/// <param name="capacity">Capacidad inicial del arreglo de registros.</param>
		public Existencias(int capacity)
			: base(capacity)
		{
		}

		/// <summary>
		/// Crea una instancia de la clase con los elementos de la colecccion especificada.
		/// </summary>
		/// <param name="list">Colección con elementos iniciales.</param>
		public Existencias(IEnumerable<Existencia> list)
			: base(list)
		{
		}

		/// <summary>
		/// Crea una instancia de la clase completando la lista con datos de un DataReader.
		/// </summary>
		/// <param name="reader">Data reader con los datos a extraer.</param>
		public Existencias(IDataReader reader)
		{
			Extract(reader);
		}

		/// <summary>
		/// Extrae información para cada registro de existencia a partir de un DataReader.
		/// </summary>
		/// <param name="reader">Data reader con los datos a extraer.</param>
		public void Extract(IDataReader reader)
		{
			// Debug-only checks. A null reader in release fails at Read() with a
			// NullReferenceException.
			Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
			Debug.Assert(reader.IsClosed == false, "No es posible leer datos a partir de ldata reader especificado.");

			// Appends one Existencia per remaining row. Existing items stay and no duplicates are
			// filtered.
			while (reader.Read())
				Add(new Existencia(reader));
		}

	}
}
