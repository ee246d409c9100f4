using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;
using Telnotra.Entities;

namespace Evlatia.Entities
{
    /// <summary>
    /// Representa el objeto que almacena la <see cref="Existencia"/> de un artículo perteneciente a una sucursal asi como los datos para obtener la <see cref="Existencia"/> en diferentes contextos
    /// </summary>
    public class ExistenciaArticulo : Entidad
    {
        #region Variables miembro
        /// <summary>
        /// IdSucursal and Sucursal are read from separate columns and can hold different values.
        /// </summary>
        private uint _idSucursal;
        private uint _idArticulo;
        private uint _empresa;
        private uint _estado;
        private uint _ciudad;
        private uint _grupo;
        private uint _sucursal;
        private string _descripcion;
        #endregion
        #region Constructores
        /// <summary>
        /// Instancia un objeto del tipo <see cref="ExistenciaArticulo"/>
        /// </summary>
        public ExistenciaArticulo()
        {
            // Zero ids mean the value has not been set, and the description starts empty instead
            // of null.
            _idSucursal = 0;
            _idArticulo = 0;
            _empresa = 0;
            _estado = 0;
            _ciudad = 0;
            _grupo = 0;
            _sucursal = 0;
            _descripcion = string.Empty;
        }
        /// <summary>
        /// Instancia un objeto del tipo <see cref="ExistenciaArticulo"/> con los parámetros que se especifican
        /// </summary>
        /// <param name="reader"></param>
        public ExistenciaArticulo(IDataReader reader)
        {
            // Only the current row is read; the caller advances the reader.
            Extract(reader);
        }
        #endregion

        #region Propiedades
        /// <summary>
        /// Obtiene o establece el idsucursal
        /// </summary>
        public uint IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        /// <summary>
        /// Obtiene o establece el idarticulo
        /// </summary>
        public uint IdArticulo
        {
            get { return _idArticulo; }
            set { _idArticulo = value; }
        }
        /// <summary>
        /// Obtiene o establece el empresa
        /// </summary>
        public uint Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        /// <summary>
        /// Obtiene o establece el estado
        /// </summary>
        public uint Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        /// <summary>
        /// Obtiene o establece el ciudad
        /// </summary>
        public uint Ciudad
        {
            get { return _ciudad; }
            set { _ciudad = value; }
        }
        /// <summary>
        /// Obtiene o establece el grupo
        /// </summary>
        public uint Grupo
        {
            get { return _grupo; }
            set { _grupo = value; }
        }
        /// <summary>
        /// Obtiene o establece el sucursal
        /// </summary>
        public uint Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        /// <summary>
        /// Obtiene o establece el descripcion
        /// </summary>
        public string Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; }
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Extre los datos de la entidad de existenciaarticulo
        /// </summary>
        /// <param name="reader"></param>
        /// <exception cref="ArgumentNullException">reader</exception>
        /// <exception cref="EntityException">Debe especificar un reader válido. Parameter name: reader</exception>
        /// <exception cref="IndexOutOfRangeException"></exception>
        /// <exception cref="IndexOutOfRangeException">IdSucursal, IdArticulo, Empresa, Estado, Ciudad, Grupo, Sucursal, Descripcion</exception>
        public override void Extract(IDataReader reader)
        {
            // Unlike the other entities in this group, this Extract reads only its own columns and
            // calls no base Extract.
            _idSucursal = Entity.GetUInt(reader, "IdSucursal");
            // Every listed column must exist in the result set; a missing name causes a lookup
            // error.
            _idArticulo = Entity.GetUInt(reader, "IdArticulo");
            _empresa = Entity.GetUInt(reader, "Empresa");
            _estado = Entity.GetUInt(reader, "Estado");
            _ciudad = Entity.GetUInt(reader, "Ciudad");
            _grupo = Entity.GetUInt(reader, "Grupo");
            _sucursal = Entity.GetUInt(reader, "Sucursal");
            // Descripcion is the only text column; all the others are read as unsigned integers.
            _descripcion = Entity.GetString(reader, "Descripcion");
        }
        #endregion
    }
    /// <summary>
    /// Representa la lista de articulos y existencias
    /// </summary>
    public class ExistenciaArticulos : List<ExistenciaArticulo>, IEntityList
    {
        #region Constructores
        /// <summary>
        /// Instancia un objeto del tipo <see cref="ExistenciaArticulos"/>
        /// </summary>
        public ExistenciaArticulos() : base() { }
        /// <summary>
        /// Instancia un objeto del tipo <see cref="ExistenciaArticulos"/> con los parámetros que se especifican
        /// </summary>
        /// <param name="capacity"></param>
        public ExistenciaArticulos(int capacity) : base(capacity) { }
        /// <summary>
        /// Instancia un objeto del tipo de <see cref="ExistenciaArticulos"/> con los parámetros que se especifican
        /// </summary>
        /// <param name="list"></param>
        public ExistenciaArticulos(IEnumerable<ExistenciaArticulo> list) : base(list) { }
        /// <summary>
        /// Instancia un objeto del tipo <see cref="ExistenciaArticulos"/> con los parámetros que se especifican
        /// </summary>
        /// <param name="reader"></param>
        /// <exception cref="Telnotra.Entities.EntityException">Debe especificar un reader válido. Parameter name: reader</exception>
        public ExistenciaArticulos(IDataReader reader)
        {
            // Fills the list from every row still unread in the reader.
            Extract(reader);
        }
        #endregion
        #region Métodos
        /// <summary>
        /// Extrae los datos de la lista del tipo <see cref="ExistenciaArticulo"/>
        /// </summary>
        /// <param name="reader"></param>
        /// <exception cref="System.ArgumentNullException">reader</exception>
        /// <exception cref="Telnotra.Entities.EntityException">Debe especificar un reader válido. Parameter name: reader</exception>
        /// <exception cref="System.ArgumentNullException"></exception>
        public void Extract(IDataReader reader)
        {
            // Both asserts are compiled only into debug builds.
            Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
            Debug.Assert(!reader.IsClosed, "No es posible leer datos a partir de ldata reader especificado.");
            // New rows are appended after any existing items.
            while (reader.Read())
                Add(new ExistenciaArticulo(reader));
        }
        #endregion
    }
}
