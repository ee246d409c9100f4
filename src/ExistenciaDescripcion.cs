using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using Telnotra.Entities;

namespace Evlatia.Entities
{
    /// <summary>
    /// Representa el objeto que almacena la <see cref="Existencia"/> de un artículo perteneciente a una sucursal así como los datos para obtener la <see cref="Existencia"/> en diferentes contextos
    /// </summary>
    public class ExistenciaDescripcion : Existencia
    {
        #region Variables miembro
        /// <summary>
        /// The bodega, grupo and descripcion columns add to what the Existencia base type holds.
        /// </summary>
        private uint _bodega;
        private uint _grupo;
        private string _descripcion;
        #endregion
        #region Constructores
        /// <summary>
        /// Instancia un objeto del tipo <see cref="ExistenciaDescripcion"/>
        /// </summary>
        public ExistenciaDescripcion()
        {
            // A zero bodega or grupo means the value has not been set.
            _bodega = 0;
            _grupo = 0;
            _descripcion = string.Empty;
        }
        /// <summary>
        /// Instancia un objeto del tipo <see cref="ExistenciaDescripcion"/> con los parámetros que se especifican
        /// </summary>
        /// <param name="reader"></param>
        public ExistenciaDescripcion(IDataReader reader)
        {
            // Reads from the current row; the caller moves the reader between rows.
            Extract(reader);
        }
        #endregion

        #region Propiedades
        /// <summary>
        /// Obtiene o establece el grupo
        /// </summary>
        public uint Grupo
        {
            get { return _grupo; }
            set { _grupo = value; }
        }
        /// <summary>
        /// Obtiene o establece la Bodega
        /// </summary>
        public uint Bodega
        {
            get { return _bodega; }
            set { _bodega = value; }
        }
        /// <summary>
        /// Obtiene o establece la descripción
        /// </summary>
        public string Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; }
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
        /// <exception cref="System.IndexOutOfRangeException">Grupo, Bodega, Descripcion</exception>
        public override void Extract(IDataReader reader)
        {
            // The Existencia base fields are read before this type's fields, all from the same
            // row.
            base.Extract(reader);
            // The reader must provide Grupo, Bodega and Descripcion columns alongside the base
            // columns.
            _grupo = Entity.GetUInt(reader, "Grupo");
            _bodega = Entity.GetUInt(reader, "Bodega");
            _descripcion = Entity.GetString(reader, "Descripcion");
        }
        #endregion
    }
    /// <summary>
    /// Representa la lista de existencia descripción
    /// </summary>
    public class ExistenciasDescripcion : List<ExistenciaDescripcion>, IEntityList
    {
        #region Constructores
        /// <summary>
        /// Instancia un objeto del tipo <see cref="ExistenciasDescripcion"/>
        /// </summary>
        public ExistenciasDescripcion() : base() { }
        /// <summary>
        /// Instancia un objeto del tipo <see cref="ExistenciasDescripcion"/> con los parámetros que se especifican
        /// </summary>
        /// <param name="capacity"></param>
        public ExistenciasDescripcion(int capacity) : base(capacity) { }
        /// <summary>
        /// Instancia un objeto del tipo de <see cref="ExistenciasDescripcion"/> con los parámetros que se especifican
        /// </summary>
        /// <param name="list"></param>
        public ExistenciasDescripcion(IEnumerable<ExistenciaDescripcion> list) : base(list) { }
        /// <summary>
        /// Instancia un objeto del tipo <see cref="ExistenciasDescripcion"/> con los parámetros que se especifican
        /// </summary>
        /// <param name="reader"></param>
        /// <exception cref="Telnotra.Entities.EntityException">Debe especificar un reader válido. Parameter name: reader</exception>
        public ExistenciasDescripcion(IDataReader reader)
        {
            // Builds one element for each remaining row; a reader with no rows gives an empty
            // list.
            Extract(reader);
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Extrae los datos de la lista de existenciadescripcion
        /// </summary>
        /// <param name="reader"></param>
        /// <exception cref="ArgumentNullException">reader</exception>
        /// <exception cref="EntityException">Debe especificar un reader válido. Parameter name: reader</exception>
        /// <exception cref="ArgumentNullException"></exception>
        public void Extract(IDataReader reader)
        {
            // Only debug builds make these checks; in release a null reader fails at Read.
            Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
            Debug.Assert(!reader.IsClosed, "No es posible leer datos a partir de ldata reader especificado.");
            // Adds to any items already in the list.
            while (reader.Read())
                Add(new ExistenciaDescripcion(reader));
        }
        #endregion
    }
}
