using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using Telnotra.Entities;

namespace Evlatia.Entities
{
    /// <summary>
    /// Representa el objeto que almacena la <see cref="Existencia"/> de un artículo perteneciente a una sucursal así como los datos para obtener la <see cref="Existencia"/> en diferentes contextos
    /// </summary>
    public class ExistenciaArticuloPrecio : ExistenciaArticulo
    {
        #region Variables miembro
        /// <summary>
        /// A price for one region is added to each stock-per-article row.
        /// </summary>
        private uint _idRegion;
        private uint _idPrecio;
        private decimal _precio;
        #endregion

        #region Constructores
        /// <summary>
        /// Instancia un objeto del tipo <see cref="ExistenciaArticuloPrecio"/>
        /// </summary>
        public ExistenciaArticuloPrecio()
        {
            // The price starts at decimal zero, and a zero region or price id means none has been
            // set.
            _idRegion = 0;
            _idPrecio = 0;
            _precio = decimal.Zero;
        }
        /// <summary>
        /// Instancia un nuevo objeto con los datos que se especifica
        /// </summary>
        /// <param name="reader"></param>
        public ExistenciaArticuloPrecio(IDataReader reader)
        {
            // Runs the override below, which also fills the ExistenciaArticulo fields.
            Extract(reader);
        }
        #endregion
        #region Propiedades
        /// <summary>
        /// Obtiene o establece el idregion
        /// </summary>
        public uint IdRegion
        {
            get { return _idRegion; }
            set { _idRegion = value; }
        }
        /// <summary>
        /// Obtiene o establece el idprecio
        /// </summary>
        public uint IdPrecio
        {
            get { return _idPrecio; }
            set { _idPrecio = value; }
        }
        /// <summary>
        /// Obtiene o establece el precio
        /// </summary>
        public decimal Precio
        {
            get { return _precio; }
            set { _precio = value; }
        }
        #endregion
        #region Métodos
        /// <summary>
        /// Extrae el registro leido por el reader
        /// </summary>
        /// <param name="reader"></param>
        /// <exception cref="System.ArgumentNullException">reader</exception>
        /// <exception cref="Telnotra.Entities.EntityException">Debe especificar un reader válido. Parameter name: reader</exception>
        /// <exception cref="System.ArgumentException"></exception>
        public override void Extract(IDataReader reader)
        {
            // The article and branch columns come first through the base class, so the row must
            // carry them as well as the price columns.
            base.Extract(reader);
            _idRegion = Entity.GetUInt(reader, "IdRegion");
            _idPrecio = Entity.GetUInt(reader, "IdPrecio");
            // Read as decimal so the money value is not rounded through a binary floating-point
            // type.
            _precio = Entity.GetDecimal(reader, "Precio");
        }
        #endregion
    }
    /// <summary>
    /// Representa la lista de existencia articulo precio
    /// </summary>
    public class ExistenciaArticulosPrecio : List<ExistenciaArticuloPrecio>, IEntityList
    {
        #region Constructores
        /// <summary>
        /// Instancia un objeto del tipo <see cref="ExistenciaArticulosPrecio"/>
        /// </summary>
        public ExistenciaArticulosPrecio() : base() { }
        /// <summary>
        /// Instancia un objeto del tipo <see cref="ExistenciaArticulosPrecio"/> con los parámetros que se especifican
        /// </summary>
        /// <param name="capacity"></param>
        public ExistenciaArticulosPrecio(int capacity) : base(capacity) { }
        /// <summary>
        /// Instancia un objeto del tipo de <see cref="ExistenciaArticulosPrecio"/> con los parámetros que se especifican
        /// </summary>
        /// <param name="list"></param>
        public ExistenciaArticulosPrecio(IEnumerable<ExistenciaArticuloPrecio> list) : base(list) { }
        /// <summary>
        /// Instancia un objeto del tipo <see cref="ExistenciaArticulosPrecio"/> con los parámetros que se especifican
        /// </summary>
        /// <param name="reader"></param>
        /// <exception cref="Telnotra.Entities.EntityException">Debe especificar un reader válido. Parameter name: reader</exception>
        public ExistenciaArticulosPrecio(IDataReader reader)
        {
            // Reads all remaining rows, making one element per row.
            Extract(reader);
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Extrae los datos de la lista de existenciaarticulopreciodetalle
        /// </summary>
        /// <param name="reader"></param>
        /// <exception cref="ArgumentNullException">reader</exception>
        /// <exception cref="EntityException">Debe especificar un reader válido. Parameter name: reader</exception>
        /// <exception cref="ArgumentNullException"></exception>
        public void Extract(IDataReader reader)
        {
            // Debug-only checks; release builds leave it to Read to fail.
            Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
            Debug.Assert(!reader.IsClosed, "No es posible leer datos a partir de ldata reader especificado.");
            // Each entity copies its row's values before the next Read moves the reader forward.
            while (reader.Read())
                Add(new ExistenciaArticuloPrecio(reader));
        }
        #endregion
    }
}
