using System;
using System.Collections.Generic;
using System.Data;
using Telnotra.Entities;

namespace Evlatia.Entities
{
    /// <summary>
    /// Representa la entidad series articulos
    /// </summary>
    public class SerieArticulo : Auditoria
    {
        #region Variables miembro
        /// <summary>
        /// Links the serial number to its kardex entry; 0 means no entry has been assigned.
        /// </summary>
        private uint _idKardex;
        private string _serie;
        private Status _status;
        #endregion

        #region Constructores
        /// <summary>
        /// Instancia un objeto del tipo <see cref="SerieArticulo"/>
        /// </summary>
        public SerieArticulo()
        {
            _idKardex = 0;
            _serie = string.Empty;
            // A new serial number starts out active.
            _status = Status.Activo;
        }
        /// <summary>
        /// Instancia un objeto del tipo <see cref="SerieArticulo"/> con los parámetros que se especifican
        /// </summary>
        /// <param name="reader"></param>
        public SerieArticulo(IDataReader reader)
        {
            // Fills every field from the reader's current row, so Read must already have returned
            // true.
            Extract(reader);
        }
        #endregion

        #region Propiedades
        /// <summary>
        /// Obtiene o establece el idkardex
        /// </summary>
        public uint IdKardex
        {
            get { return _idKardex; }
            set { _idKardex = value; }
        }
        /// <summary>
        /// Obtiene o establece la serie
        /// </summary>
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        /// <summary>
        /// Obtiene o establece el status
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
        /// <exception cref="System.IndexOutOfRangeException">IdKardex, Serie</exception>
        public override void Extract(IDataReader reader)
        {
            // Audit columns come from the base class; this type reads its own three columns after
            // them.
            base.Extract(reader);
            _idKardex = Entity.GetUInt(reader, "IdKardex");
            _serie = Entity.GetString(reader, "Serie");
            // The status column name is lower case here, unlike the other readers, and a missing
            // value gives Activo.
            _status = GetStatus(reader, "cvestatus", Status.Activo);
        }
        #endregion
    }
        
    /// <summary>
    /// Representa la lista de series articulos
    /// </summary>
    public class SeriesArticulos : List<SerieArticulo>, IEntityList
    {
        #region Constructores
        /// <summary>
        /// Instancia un objeto del tipo <see cref="SeriesArticulos"/>
        /// </summary>
        public SeriesArticulos() : base() { }
        /// <summary>
        /// Instancia un objeto del tipo <see cref="SeriesArticulos"/> con los parámetros que se especifican
        /// </summary>
        /// <param name="capacity"></param>
        public SeriesArticulos(int capacity) : base(capacity) { }
        /// <summary>
        /// Instancia un objeto del tipo de <see cref="SeriesArticulos"/> con los parámetros que se especifican
        /// </summary>
        /// <param name="list"></param>
        public SeriesArticulos(IEnumerable<SerieArticulo> list) : base(list) { }
        /// <summary>
        /// Instancia un objeto del tipo <see cref="SeriesArticulos"/> con los parámetros que se especifican
        /// </summary>
        /// <param name="reader"></param>
        /// <exception cref="Telnotra.Entities.EntityException">Debe especificar un reader válido. Parameter name: reader</exception>
        public SeriesArticulos(IDataReader reader)
        {
            // Consumes the reader up to its end; it cannot be read again afterwards.
            Extract(reader);
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Extrae los datos de la lista de series articulos
        /// </summary>
        /// <param name="reader"></param>
        /// <exception cref="System.ArgumentNullException">reader</exception>
        /// <exception cref="Telnotra.Entities.EntityException">Debe especificar un reader válido. Parameter name: reader</exception>
        /// <exception cref="System.ArgumentNullException"></exception>
        public void Extract(IDataReader reader)
        {
            // These asserts are removed in release builds and do not replace argument checking.
            System.Diagnostics.Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
            System.Diagnostics.Debug.Assert(!reader.IsClosed, "No es posible leer datos a partir de ldata reader especificado.");
            // The list is appended to, not replaced, so calling this on a list that already has
            // items adds more after them.
            while (reader.Read())
                Add(new SerieArticulo(reader));
        }
        #endregion
    }
}
