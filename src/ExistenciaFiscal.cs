namespace Evlatia.Entities
{
	using System;
	using System.Data;

	using Telnotra.Entities;

	/// <summary>
	/// Combina la información de la existencia de un artículo.
	/// </summary>
	public class ExistenciaFiscal : Auditoria
	{

		/// <summary>
		/// Referencia al artículo del registro de existencia.
		/// </summary>
		private uint _idarticulo;

		/// <summary>
		/// Media referencia a un tipo de origen del registro de existencia.
		/// </summary>
		private uint _idorigen;

		/// <summary>
		/// Media referencia al origen del registro de existencia.
		/// </summary>
		private TipoOrigenFiscal _tipoOrigen;

		/// <summary>
		/// Media referencia del tipo de movimiento del registro de existencia.
		/// </summary>
		private TipoMovimiento _tipoMovimiento;

		/// <summary>
		/// Media referencia del motivo del registro de existencia.
		/// </summary>
		private MotivoFiscal _motivo;

		/// <summary>
		/// Cantidad involucrada en la existencia.
		/// </summary>
		private uint _cantidad;

		/// <summary>
		/// Cantidad de la existencia antes de aplicar el registro.
		/// </summary>
		private uint _anterior;

		/// <summary>
		/// Cantidad de la existencia después de aplicar el registro.
		/// </summary>
		private uint _posterior;

		/// <summary>
		/// Cadena de texto que administra observaciones del registro de existencia.
		/// </summary>
		protected string _observaciones;

		/// <summary>
		/// Status de aplicación del registro existencia.
		/// </summary>
		private StatusMovimiento _status;

		/// <summary>
		/// Referencia del usuario que autoriza o rechaza el registro de existencia.
		/// </summary>
		private uint _uaplicado;

		/// <summary>
		/// Fecha en que se autorizó o rechazó el registro de existencia.
		/// </summary>
		private DateTime _faplicado;

        /// <summary>
        /// Inicializa la clase para un nuevo registro.
        /// </summary>
        public ExistenciaFiscal()
		{
			// Defaults match the fallbacks used in Extract: origin "V", type "E", motive "VF",
			// status "N".
			_idarticulo = 0;
			_idorigen = 0;
			_tipoOrigen = TipoOrigenFiscal.Ventas;
			_tipoMovimiento = TipoMovimiento.Entrada;
			_motivo = MotivoFiscal.FacturacionVenta;
			_cantidad = 0;
			_anterior = 0;
			_posterior = 0;
			_observaciones = string.Empty;
			// The fiscal record has no Pendiente state; a new one starts as NoAplicado.
			_status = StatusMovimiento.NoAplicado;
			_uaplicado = 0;
			// DateTime.MinValue marks a record not yet authorized or rejected.
			_faplicado = DateTime.MinValue;
		}

		/// <summary>
		/// Inicializa la clase a partir de un DataReader.
		/// </summary>
		/// <param name="reader">DataReader con los datos del registro.</param>
		public ExistenciaFiscal(IDataReader reader)
		{
			// The reader must be positioned on a row. All fields are filled from that row by
			// Extract.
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
		/// Obtiene o establece la referencia al origen del registro de existencia.
		/// </summary>
		public TipoOrigenFiscal Origen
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
		public MotivoFiscal Motivo
		{
			get { return _motivo; }
			set { _motivo = value; }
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
		public StatusMovimiento Status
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
		/// Extrae la información de un registro de existencia de un DataReader.
		/// </summary>
		/// <param name="reader">DataReader con los datos de la cuenta.</param>
		public override void Extract(IDataReader reader)
		{
			base.Extract(reader);
			// These calls use the members inherited from the base class, while ExistenciaFisica
			// calls the static Entity members. The column names and fallbacks are the same in
			// both.
			_idarticulo = GetUInt(reader, "IdArticulo", 0);
			_idorigen = GetUInt(reader, "IdOrigen", 0);
			// The fiscal origin uses TipoOrigenFiscal, whose numbering differs from
			// TipoOrigenFisico. The shared "V" code maps to Ventas in each.
			_tipoOrigen = TipoOrigenFiscalHelper.FromReader(reader, "CveOrigen", "V");
			_tipoMovimiento = TipoMovimientoHelper.FromReader(reader, "CveTipo", "E");
			// An unknown or missing motive reads as FacturacionVenta.
			_motivo = MotivoFiscalHelper.FromReader(reader, "CveMotivo", "VF");
			_cantidad = GetUInt(reader, "Cantidad", 0);
			_anterior = GetUInt(reader, "ExistenciaAnterior", 0);
			_posterior = GetUInt(reader, "ExistenciaPosterior", 0);
			_observaciones = GetString(reader, "Observaciones", "");
			// A missing or unknown status reads as NoAplicado, never as Aplicado.
			_status = StatusMovimientoHelper.FromReader(reader, "CveStatus", "N");
			_uaplicado = GetUInt(reader, "UAplicado", 0);
			_faplicado = GetDateTime(reader, "FAplicado");
        }
	}
}
