namespace Evlatia.Entities
{
	using System;
	using System.Data;

	using Telnotra.Entities;

	/// <summary>
	/// Combina la información de la existencia de un artículo.
	/// </summary>
	public class ExistenciaFisica : Auditoria
	{

		/// <summary>
		/// Referencia al artículo del registro de existencia.
		/// </summary>
		protected uint _idarticulo;

		/// <summary>
		/// Media referencia a un tipo de origen del registro de existencia.
		/// </summary>
		protected uint _idorigen;

		/// <summary>
		/// Referencia a la sucursal del registro de existencia.
		/// </summary>
		protected uint _idsucursal;

		/// <summary>
		/// Referencia a la sucursal origen del registro de existencia.
		/// </summary>
		protected uint _idsucursalRef;

		/// <summary>
		/// Media referencia al origen del registro de existencia.
		/// </summary>
		protected TipoOrigenFisico _tipoOrigen;

		/// <summary>
		/// Media referencia del tipo de movimiento del registro de existencia.
		/// </summary>
		protected TipoMovimiento _tipoMovimiento;

		/// <summary>
		/// Media referencia del motivo del registro de existencia.
		/// </summary>
		protected MotivoFisico _motivo;

		/// <summary>
		/// Media referencia del motivo del registro de existencia.
		/// </summary>
		protected uint _idMotivoCambioEntrada;

		/// <summary>
		/// Cantidad involucrada en la existencia.
		/// </summary>
		protected uint _cantidad;

		/// <summary>
		/// Cantidad de la existencia antes de aplicar el registro.
		/// </summary>
		protected uint _anterior;

		/// <summary>
		/// Cantidad de la existencia después de aplicar el registro.
		/// </summary>
		protected uint _posterior;

		/// <summary>
		/// Cadena de texto que administra la información de la existencia.
		/// </summary>
		protected string _descripcion;

		/// <summary>
		/// Cadena de texto que administra la información de procedencia.
		/// </summary>
		protected string _procedencia;

		/// <summary>
		/// Cadena de texto que administra observaciones del registro de existencia.
		/// </summary>
		protected string _observaciones;

		/// <summary>
		/// Status de aplicación del registro existencia.
		/// </summary>
		protected StatusMovimientoFisico _status;

		/// <summary>
		/// Referencia del usuario que autoriza o rechaza el registro de existencia.
		/// </summary>
		protected uint _uaplicado;

		/// <summary>
		/// Fecha en que se autorizó o rechazó el registro de existencia.
		/// </summary>
		protected DateTime _faplicado;

		/// <summary>
		/// Nombre del usuario que autoriza o rechaza el registro de existencia.
		/// </summary>
		protected string _uaplicadoNombre;

		/// <summary>
		/// Factura
		/// </summary>
		protected string _factura;

		/// <summary>
		/// CFDI del a factura
		/// </summary>
		protected string _facturacfdi;

		/// <summary>
		/// RFC del proveedor al que se le hizo la compra
		/// </summary>
		protected string _rfcprov;

		/// <summary>
		/// ID del proveedor al que se le hizo la compra
		/// </summary>
		protected uint _idprov;

        /// <summary>
        /// Series agregadas al registro existencia
        /// </summary>
        public SeriesArticulos Series { get; set; }

        /// <summary>
        /// Inicializa la clase para un nuevo registro.
        /// </summary>
        public ExistenciaFisica()
		{
			// Defaults describe a pending physical entry from a branch sale; every id is 0 and
			// every text field empty rather than null.
			_idarticulo = 0;
			_idorigen = 0;
			_idsucursal = 0;
			_idsucursalRef = 0;
			// These three defaults match the fallbacks Extract passes for "CveOrigen", "CveTipo"
			// and "CveMotivo" ("V", "E", "VS"), so a new record and a row missing those codes
			// start alike.
			_tipoOrigen = TipoOrigenFisico.Ventas;
			_tipoMovimiento = TipoMovimiento.Entrada;
			_motivo = MotivoFisico.VENTA_SUCURSAL;
			_idMotivoCambioEntrada = 0;
			_cantidad = 0;
			_anterior = 0;
			_posterior = 0;
			_descripcion = string.Empty;
			_procedencia = string.Empty;
			_observaciones = string.Empty;
			// A new physical record starts as Pendiente. The fiscal record starts as NoAplicado
			// instead, because it uses the shorter StatusMovimiento enum.
			_status = StatusMovimientoFisico.Pendiente;
			_uaplicado = 0;
			// DateTime.MinValue stands for "not yet authorized or rejected". Callers comparing
			// dates must treat it as empty.
			_faplicado = DateTime.MinValue;
			_uaplicadoNombre = string.Empty;
			_factura = string.Empty;
			_facturacfdi = string.Empty;
			_rfcprov = string.Empty;
			_idprov = 0;
		}

		/// <summary>
		/// Inicializa la clase a partir de un DataReader.
		/// </summary>
		/// <param name="reader">DataReader con los datos del registro.</param>
		public ExistenciaFisica(IDataReader reader)
		{
			// The reader must already be on a row. The field initializers of the parameterless
			// constructor are not run here, so every field comes from Extract.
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
		/// Obtiene o establece la referencia a un tipo de origen del registro de existencia.
		/// </summary>
		public uint IdOrigen
		{
			get { return _idorigen; }
			set { _idorigen = value; }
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
		/// Obtiene o establece la referencia a la sucursal origen del registro de existencia.
		/// </summary>
		public uint IdReferencia
		{
			get { return _idsucursalRef; }
			set { _idsucursalRef = value; }
		}

		/// <summary>
		/// Obtiene o establece la referencia al origen del registro de existencia.
		/// </summary>
		public TipoOrigenFisico Origen
		{
			get { return _tipoOrigen; }
			set { _tipoOrigen = value; }
		}

		/// <summary>
		/// Obtiene o establece la referencia del tipo de movimiento del registro de existencia.
		/// </summary>
		public TipoMovimiento Movimiento
		{
			get { return _tipoMovimiento; }
			set { _tipoMovimiento = value; }
		}

		/// <summary>
		/// Obtiene o establece la referencia del motivo del registro de existencia.
		/// </summary>
		public MotivoFisico Motivo
		{
			get { return _motivo; }
			set { _motivo = value; }
		}

		/// <summary>
		/// Obtiene o establece la referencia del motivo del registro de existencia.
		/// </summary>
		public uint IdMotivoCambioEntrada
		{
			get { return _idMotivoCambioEntrada; }
			set { _idMotivoCambioEntrada = value; }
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
		/// Obtiene o establece la cantidad de la existencia antes de aplicar el registro.
		/// </summary>
		public uint Anterior
		{
			get { return _anterior; }
			set { _anterior = value; }
		}

		/// <summary>
		/// Obtiene o establece la cantidad de la existencia después de aplicar el registro.
		/// </summary>
		public uint Posterior
		{
			get { return _posterior; }
			set { _posterior = value; }
		}
		/// <summary>
		/// Obtiene o establece un cadena de texto que administra la información de la existencia.
		/// </summary>
		public string Descripcion
		{
			get { return _descripcion; }
			set { _descripcion = value; }
		}

		/// <summary>
		/// Obtiene o establece un cadena de texto que administra la información de procedencia.
		/// </summary>
		public string Procedencia
		{
			get { return _procedencia; }
			set { _procedencia = value; }
		}

		/// <summary>
		/// Obtiene o establece una cadena de texto que administra observaciones del registro de existencia.
		/// </summary>
		public string Observaciones
		{
			get { return _observaciones; }
			set { _observaciones = value; }
		}

		/// <summary>
		/// Obtiene o establece el status de aplicación del registro existencia.
		/// </summary>
		public StatusMovimientoFisico Status
		{
			get { return _status; }
			set { _status = value; }
		}

		/// <summary>
		/// Obtiene o establece la referencia del usuario que autoriza o rechaza el registro de existencia.
		/// </summary>
		public uint AplicadoPor
		{
			get { return _uaplicado; }
			set { _uaplicado = value; }
		}
		/// <summary>
		/// Obtiene o establece la fecha en que se autorizó o rechazó el registro de existencia.
		/// </summary>
		public DateTime Aplicado
		{
			get { return _faplicado; }
			set { _faplicado = value; }
		}

		/// <summary>
		/// Obtiene o establece el nombre del usuario que autoriza o rechaza el registro de existencia.
		/// </summary>
		public string AplicadoPorNombre
		{
			get { return _uaplicadoNombre; }
			set { _uaplicadoNombre = value; }
		}

		/// <summary>
		/// These lower-case members map one to one onto the lower-case column names read in
		/// Extract, so renaming either side alone breaks the mapping.
		/// </summary>
		public string factura { get { return _factura; } set { _factura = value; } }
		public string facturacfdi { get { return _facturacfdi; } set { _facturacfdi = value; } }
		public string rfcprov { get { return _rfcprov; } set { _rfcprov = value; } }
		public uint idprov { get { return _idprov; } set { _idprov = value; } }

		/// <summary>
		/// Extrae la información de un registro de existencia de un DataReader.
		/// </summary>
		/// <param name="reader">DataReader con los datos de la cuenta.</param>
		public override void Extract(IDataReader reader)
		{
			// The base class reads its audit columns first. The fields below then read the same
			// current row of the reader.
			base.Extract(reader);
			// Each column has its own fallback (0 or empty). A row without a column still gives a
			// usable record instead of failing on read.
			_idarticulo = Entity.GetUInt(reader, "IdArticulo", 0);
			_idorigen = Entity.GetUInt(reader, "IdOrigen", 0);
			_idsucursal = Entity.GetUInt(reader, "IdSucursal", 0);
			// Stored as IdReferencia. It comes from the "IdSucursalRef" column, not from the
			// property name.
			_idsucursalRef = Entity.GetUInt(reader, "IdSucursalRef", 0);
			// Short codes are turned into enum values by the helpers. The third argument is the
			// code used when the column is absent.
			_tipoOrigen = TipoOrigenFisicoHelper.FromReader(reader, "CveOrigen", "V");
			_tipoMovimiento = TipoMovimientoHelper.FromReader(reader, "CveTipo", "E");
			_motivo = MotivoFisicoHelper.FromReader(reader, "CveMotivo", "VS");
			_idMotivoCambioEntrada = Entity.GetUInt(reader, "IdMotivoCambioEntrada", 0);
			_cantidad = Entity.GetUInt(reader, "Cantidad", 0);
			// Quantities are unsigned, so the direction of change is not held in Cantidad. It
			// comes from Movimiento (Entrada or Salida).
			_anterior = Entity.GetUInt(reader, "ExistenciaAnterior", 0);
			_posterior = Entity.GetUInt(reader, "ExistenciaPosterior", 0);
			_descripcion = Entity.GetString(reader, "Descripcion", "");
			_procedencia = Entity.GetString(reader, "Procedencia", "");
			_observaciones = Entity.GetString(reader, "Observaciones", "");
			// The physical status uses its own helper and the "P" fallback, so a row without
			// "CveStatus" reads as Pendiente.
			_status = StatusMovimientoFisicoHelper.FromReader(reader, "CveStatus", "P");
			_uaplicado = Entity.GetUInt(reader, "UAplicado", 0);
			// No fallback is passed for the date. Whatever Entity.GetDateTime returns for a
			// missing value becomes the "not applied" marker.
			_faplicado = Entity.GetDateTime(reader, "FAplicado");
			_uaplicadoNombre = Entity.GetString(reader, "UAplicadoNombre", "");
			_factura = Entity.GetString(reader, "factura", "");
			_facturacfdi = Entity.GetString(reader, "facturacfdi", "");
			_rfcprov = Entity.GetString(reader, "rfcprov", "");
			_idprov = Entity.GetUInt(reader, "idprov", 0);
		}



	}
}
