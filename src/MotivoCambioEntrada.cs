using System;
using System.Collections.Generic;
using System.Data;
using Telnotra.Entities;

namespace Evlatia.Entities
{
    /// <summary>
    /// Representa la entidad del motivo de cambio de entrada
    /// </summary>
    public class MotivoCambioEntrada : Auditoria
    {
        #region Variables miembro
        /// <summary>
        /// Short code read from the Motivo column; the list loader takes rows as they come and does
        /// not check for duplicates.
        /// </summary>
        private string _motivo;
        private string _descripcion;
        /// <summary>
        /// Says which movement type the reason applies to; it is read from the CveTipo code.
        /// </summary>
        private TipoMovimiento _movimiento;
        private Logical _generaSolicitudNC;
        private Logical _esBonificacion;
        private Logical _esServicio;
        private Status _status;
        #endregion

        #region Constructor
        /// <summary>
        /// Instancia un objeto del tipo <see cref="MotivoCambioEntrada"/>
        /// </summary>
        public MotivoCambioEntrada()
        {
            // Text fields start empty rather than null, so callers can use them without a null
            // check.
            _motivo = string.Empty;
            _descripcion = string.Empty;
            // Defaults describe a new active inbound reason with every flag set to No.
            _movimiento = TipoMovimiento.Entrada;
            _generaSolicitudNC = Logical.No;
            _esBonificacion = Logical.No;
            _esServicio = Logical.No;
            _status = Status.Activo;
        }
        /// <summary>
        /// Instancia un objeto del tipo <see cref="MotivoCambioEntrada"/> con los parámetros que se especifican
        /// </summary>
        /// <param name="reader"></param>
        public MotivoCambioEntrada(IDataReader reader)
        {
            // Every field is filled from the current row only, so the reader must already be
            // positioned on a row.
            Extract(reader);
        }
        #endregion

        #region Propiedades
        /// <summary>
        /// Obtiene o establece el motivo de cambio
        /// </summary>
        public string Motivo
        {
            get { return _motivo; }
            set { _motivo = value; }
        }
        /// <summary>
        /// Obtiene o establece la descripción
        /// </summary>
        public string Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; }
        }
        /// <summary>
        /// Obtiene o establece el movimiento afectado
        /// </summary>
        public TipoMovimiento Movimiento
        {
            get { return _movimiento; }
            set { _movimiento = value; }
        }
        /// <summary>
        /// Obtiene o establece un valor que indica si el motivo de cambio genera solicitud de nota de crédito
        /// </summary>
        /// <remarks>S indica que el motivo de cambio genera solicitud de nota de crédito, N no genera solicitud de nota de crédito</remarks>
        public Logical GeneraSolicitudNC
        {
            get { return _generaSolicitudNC; }
            set { _generaSolicitudNC = value; }
        }
        /// <summary>
        /// Obtiene o establece si el motivo del cambio es para aplicar una bonificación
        /// </summary>
        public Logical EsBonificacion
        {
            get { return _esBonificacion; }
            set { _esBonificacion = value; }
        }
        /// <summary>
        /// Obtiene o establece si el motivo de cambio es aplicable para un servicio
        /// </summary>
        public Logical EsServicio
        {
            get { return _esServicio; }
            set { _esServicio = value; }
        }
        /// <summary>
        /// Obtiene o establece el estatus de la entidad
        /// </summary>
        public Status Status
        {
            get { return _status; }
            set { _status = value; }
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Extrae a partir del data reader indicado los datos de la entidad
        /// </summary>
        /// <param name="reader"></param>
        /// <exception cref="System.ArgumentNullException">reader</exception>
        /// <exception cref="Telnotra.Entities.EntityException">Debe especificar un reader válido. Parameter name: reader</exception>
        /// <exception cref="System.IndexOutOfRangeException"></exception>
        /// <exception cref="System.IndexOutOfRangeException">Motivo, Descripcion, CveTipo, CveSolicitarNC</exception>
        public override void Extract(IDataReader reader)
        {
            // The base class reads its columns first, then this type reads its own from the same
            // row.
            base.Extract(reader);
            _motivo = Entity.GetString(reader, "Motivo");
            _descripcion = Entity.GetString(reader, "Descripcion");
            // If CveTipo has no value, the code "E" is used, which makes this an inbound movement.
            _movimiento = TipoMovimientoHelper.FromReader(reader, "CveTipo", "E");
            // The flags fall back to "N" and the status falls back to "A" when their columns give
            // no value.
            _generaSolicitudNC = LogicalHelper.FromReader(reader, "CveSolicitarNC", "N");
            _esBonificacion = LogicalHelper.FromReader(reader, "CveBonificacion", "N");
            _esServicio = LogicalHelper.FromReader(reader, "CveServicio", "N");
            _status = StatusHelper.FromReader(reader, "CveStatus", "A");
        }
        #endregion
    }

    /// <summary>
    /// Representa la lista de motivos de cambio de entrada
    /// </summary>
    public class MotivosCambioEntrada : List<MotivoCambioEntrada>, IEntityList
    {
        #region Constructores
        public MotivosCambioEntrada() { }
        public MotivosCambioEntrada(int capacity) : base(capacity) { }
        public MotivosCambioEntrada(IEnumerable<MotivoCambioEntrada> list) : base(list) { }
        /// <summary>
        /// Reads every remaining row of the reader; no rows leaves the list empty.
        /// </summary>
        public MotivosCambioEntrada(IDataReader reader)
        {
            Extract(reader);
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Rellena la lista a partir de los datos del <see langword="data reader" /> indicado.
        /// </summary>
        /// <param name="reader"></param>
        /// <exception cref="System.ArgumentNullException">reader</exception>
        /// <exception cref="Telnotra.Entities.EntityException">Debe especificar un reader válido. Parameter name: reader</exception>
        /// <exception cref="System.ArgumentNullException"></exception>
        public void Extract(IDataReader reader)
        {
            // These checks run only in debug builds, so a release build goes straight to Read with
            // whatever reader it was given.
            System.Diagnostics.Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
            System.Diagnostics.Debug.Assert(!reader.IsClosed, "No es posible leer datos a partir de ldata reader especificado.");
            // Each Read moves forward one row, and each entity copies that row before the next
            // call. Rows already consumed are not included.
            while (reader.Read())
                Add(new MotivoCambioEntrada(reader));
        }
        #endregion
    }
}
