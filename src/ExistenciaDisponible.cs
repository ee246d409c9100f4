using System;
using System.Collections.Generic;
using System.Data;
using Telnotra.Entities;

namespace Evlatia.Entities
{
    /// <summary>
    /// Proporciona métodos para administrar los tipos de datos <see cref="System.Enum"/> <see cref="StatusMovimientoDisponible"/>
    /// </summary>
    public class StatusMovimientoDisponibleHelper
    {
        /// <summary>
        /// Convierte el valor especificado en una <see cref="String"/>
        /// </summary>
        /// <param name="value"></param>
        public static string ToString(StatusMovimientoDisponible value)
        {
            // Todos and status values without a case here give "0", which the FromString below
            // maps back to Todos.
            switch (value)
            {
                case StatusMovimientoDisponible.Pendiente: return "P";
                case StatusMovimientoDisponible.Aplicado: return "A";
                default: return "0";
            }
        }
        /// <summary>
        /// Convierte el valor especificado en una <see cref="StatusMovimientoDisponible"/>
        /// </summary>
        /// <param name="value"></param>
        public static StatusMovimientoDisponible FromString(string value)
        {
            // Null or empty text skips the parsing and gives Pendiente.
            if (!string.IsNullOrEmpty(value))
            {
                // Enum.IsDefined compares names with case, so a member name is tested as written,
                // before ToUpper. Other text goes on to the letter codes.
                if (Enum.IsDefined(typeof(StatusMovimientoDisponible), value))
                    return (StatusMovimientoDisponible)Enum.Parse(typeof(StatusMovimientoDisponible), value);
                value = value.ToUpper();
                // Letter codes written in either case match once upper-cased, so "p" gives
                // Pendiente.
                switch (value)
                {
                    case "P": return StatusMovimientoDisponible.Pendiente;
                    case "A": return StatusMovimientoDisponible.Aplicado;
                    case "0": return StatusMovimientoDisponible.Todos;
                }
            }
            // Text that matches neither a name nor a code also gives Pendiente.
            return StatusMovimientoDisponible.Pendiente;
        }
        /// <summary>
        /// Convierte el valor especificado en la enumeración <see cref="StatusMovimientoDisponible"/> correspondiente
        /// </summary>
        /// <param name="value"></param>
        public static StatusMovimientoDisponible FromString(object value)
        {
            // Anything other than a string, such as DBNull or a number, becomes null and so gives
            // Pendiente.
            return FromString(value as string);
        }
        /// <summary>
        /// Establece la enumeración <see cref="StatusMovimientoDisponible"/> a partir de los datos del reader
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="nombre"></param>
        /// <param name="predeterminado"></param>
        public static StatusMovimientoDisponible FromReader(IDataReader reader, string nombre = "CveStatus", string predeterminado = "P")
        {
            // If the column is empty, "P" is used before conversion, so an empty status reads as
            // Pendiente.
            return FromString(Entity.GetString(reader, nombre, predeterminado));
        }
    }
    /// <summary>
    /// Representa el objeto que almacena las existencias disponibles del inventario
    /// </summary>
    public class ExistenciaDisponible : Auditoria
    {
        #region Variables miembro
        /// <summary>
        /// The meaning of IdOrigen depends on Origen; for example, with Ventas it holds the id of a
        /// sales record.
        /// </summary>
        private uint _idarticulo;
        private uint _idorigen;
        private uint _idsucursal;
        private TipoOrigenFisico _tipoOrigen;
        private TipoMovimiento _tipoMovimiento;
        private MotivoFisico _motivo;
        /// <summary>
        /// Anterior and Posterior store the stock level before and after the movement. For example,
        /// 10 before plus an inbound 3 gives 13 after. Nothing here checks that they agree with
        /// Cantidad.
        /// </summary>
        private uint _cantidad;
        private uint _anterior;
        private uint _posterior;
        /// <summary>
        /// Protected so that derived types can set the observations directly.
        /// </summary>
        protected string _observaciones;
        private StatusMovimientoDisponible _status;
        private uint _uaplicado;
        /// <summary>
        /// DateTime.MinValue stands for "not yet applied", together with a user id of 0.
        /// </summary>
        private DateTime _faplicado;
        #endregion

        #region Constructores
        /// <summary>
        /// Instancia un objeto del tipo <see cref="ExistenciaDisponible"/>
        /// </summary>
        public ExistenciaDisponible()
        {
            _idarticulo = 0;
            _idorigen = 0;
            _idsucursal = 0;
            // A new movement is pending and inbound, with a branch-sale origin and reason, which
            // are also the defaults used when the codes cannot be read.
            _tipoOrigen = TipoOrigenFisico.Ventas;
            _tipoMovimiento = TipoMovimiento.Entrada;
            _motivo = MotivoFisico.VENTA_SUCURSAL;
            _cantidad = 0;
            _anterior = 0;
            _posterior = 0;
            _observaciones = string.Empty;
            _status = StatusMovimientoDisponible.Pendiente;
            _uaplicado = 0;
            _faplicado = DateTime.MinValue;
        }
        /// <summary>
        /// Instancia un objeto del tipo <see cref="ExistenciaDisponible"/> con los parámetros que se especifican
        /// </summary>
        /// <param name="reader"></param>
        public ExistenciaDisponible(IDataReader reader)
        {
            // Every field, including the audit fields, comes from the current row.
            Extract(reader);
        }
        #endregion
        #region Propiedades
        /// <summary>
        /// Obtiene o establece el artículo al que pertenece la existencia
        /// </summary>
        public uint IdArticulo
        {
            get { return _idarticulo; }
            set { _idarticulo = value; }
        }
        /// <summary>
        /// Obtiene o establece el id de origen según el origen del movimiento
        /// </summary>
        public uint IdOrigen
        {
            get { return _idorigen; }
            set { _idorigen = value; }
        }
        /// <summary>
        /// Obtiene o establece la sucursal a la que pertenece la existencia
        /// </summary>
        public uint IdSucursal
        {
            get { return _idsucursal; }
            set { _idsucursal = value; }
        }
        /// <summary>
        /// Obtiene o establece el origen en el que se generó la existencia del artículo
        /// </summary>
        public TipoOrigenFisico Origen
        {
            get { return _tipoOrigen; }
            set { _tipoOrigen = value; }
        }
        /// <summary>
        /// Obtiene o establece el movimiento de la existencia
        /// </summary>
        public TipoMovimiento Movimiento
        {
            get { return _tipoMovimiento; }
            set { _tipoMovimiento = value; }
        }
        /// <summary>
        /// Obtiene o establece el motivo de la existencia
        /// </summary>
        public MotivoFisico Motivo
        {
            get { return _motivo; }
            set { _motivo = value; }
        }
        /// <summary>
        /// Obtiene o establece la cantidad de la existencia
        /// </summary>
        public uint Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }
        /// <summary>
        /// Obtiene o establece el valor anterior de la existencia
        /// </summary>
        public uint Anterior
        {
            get { return _anterior; }
            set { _anterior = value; }
        }
        /// <summary>
        /// Obtiene o establece el valor posterior de la existencia
        /// </summary>
        public uint Posterior
        {
            get { return _posterior; }
            set { _posterior = value; }
        }
        /// <summary>
        /// Obtiene o establece las observaciones de la existencia
        /// </summary>
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        /// <summary>
        /// Obtiene o establece el status de la existencia
        /// </summary>
        public StatusMovimientoDisponible Status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// Obtiene o establece el usuario que aplicó la existencia
        /// </summary>
        public uint AplicadoPor
        {
            get { return _uaplicado; }
            set { _uaplicado = value; }
        }
        /// <summary>
        /// Obtiene o establece la fecha de aplicación de la existencia
        /// </summary>
        public DateTime Aplicado
        {
            get { return _faplicado; }
            set { _faplicado = value; }
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Extrae los datos del registro indicado
        /// </summary>
        /// <param name="reader"></param>
        /// <exception cref="System.ArgumentNullException">reader</exception>
        /// <exception cref="Telnotra.Entities.EntityException">Debe especificar un reader válido. Parameter name: reader</exception>
        /// <exception cref="System.IndexOutOfRangeException"></exception>
        /// <exception cref="System.IndexOutOfRangeException">IdArticulo, IdOrigen, IdSucursal, CveOrigen, CveTipo, CveMotivo, Cantidad, ExistenciaAnterior, ExistenciaPosterior, Observaciones, CveStatus, UAplicado, FAplicado</exception>
        public override void Extract(IDataReader reader)
        {
            // The audit columns are read first, then the movement columns listed in the exception
            // note.
            base.Extract(reader);
            _idarticulo = Entity.GetUInt(reader, "IdArticulo");
            _idorigen = Entity.GetUInt(reader, "IdOrigen");
            _idsucursal = Entity.GetUInt(reader, "IdSucursal");
            // The helpers with no column name given read CveOrigen, CveMotivo and CveStatus by
            // default.
            _tipoOrigen = TipoOrigenFisicoHelper.FromReader(reader);
            // An empty CveTipo reads as "E", which gives an inbound movement.
            _tipoMovimiento = TipoMovimientoHelper.FromReader(reader, "CveTipo", "E");
            _motivo = MotivoFisicoHelper.FromReader(reader);
            _cantidad = Entity.GetUInt(reader, "Cantidad");
            _anterior = Entity.GetUInt(reader, "ExistenciaAnterior");
            _posterior = Entity.GetUInt(reader, "ExistenciaPosterior");
            _observaciones = Entity.GetString(reader, "Observaciones");
            _status = StatusMovimientoDisponibleHelper.FromReader(reader);
            _uaplicado = Entity.GetUInt(reader, "UAplicado");
            // FAplicado is read as a date; a row that has not been applied should carry the same
            // empty value that MinValue stands for.
            _faplicado = Entity.GetDateTime(reader, "FAplicado");
        }
        #endregion
    }
    /// <summary>
    /// Representa la lista de existencias del entorno contable
    /// </summary>
    public class ExistenciasDisponibles : List<ExistenciaDisponible>, IEntityList
    {
        #region Constructores
        /// <summary>
        /// Instancia un objeto del tipo <see cref="ExistenciasDisponibles"/>
        /// </summary>
        public ExistenciasDisponibles() : base() { }
        /// <summary>
        /// Instancia un objeto del tipo <see cref="ExistenciasDisponibles"/> con los parámetros que se especifican
        /// </summary>
        /// <param name="capacity"></param>
        public ExistenciasDisponibles(int capacity) : base(capacity) { }
        /// <summary>
        /// Instancia un objeto del tipo de lista de <see cref="ExistenciasDisponibles"/> con los parámetros que se especifican
        /// </summary>
        /// <param name="list"></param>
        public ExistenciasDisponibles(IEnumerable<ExistenciaDisponible> list) : base(list) { }
        /// <summary>
        /// Instancia un objeto del tipo <see cref="ExistenciasDisponibles"/> con los parámetros que se especifican
        /// </summary>
        /// <param name="reader"></param>
        /// <exception cref="Telnotra.Entities.EntityException">Debe especificar un reader válido. Parameter name: reader</exception>
        public ExistenciasDisponibles(IDataReader reader)
        {
            // Consumes every remaining row of the reader.
            Extract(reader);
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Extrae los datos de la lista del tipo <see cref="ExistenciaDisponible"/>
        /// </summary>
        /// <param name="reader"></param>
        /// <exception cref="System.ArgumentNullException">reader</exception>
        /// <exception cref="Telnotra.Entities.EntityException">Debe especificar un reader válido. Parameter name: reader</exception>
        public void Extract(IDataReader reader)
        {
            // Release builds drop these checks.
            System.Diagnostics.Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
            System.Diagnostics.Debug.Assert(!reader.IsClosed, "No es posible leer datos a partir de ldata reader especificado.");
            // Appends one movement per row after any existing items.
            while (reader.Read())
                Add(new ExistenciaDisponible(reader));
        }
        #endregion
    }
}
