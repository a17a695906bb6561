using System;
using System.Collections.Generic;
#region BaseObjectsCollections
namespace BaseClientObjects
{
	/// <summary>
	/// Indicates a join to the base table, looked to build joined select queries.
	/// </summary>
	[Serializable]
	public class QueryJoin
	{
		/// <summary>
		///Nombre de la tabla de join en la consulta
		/// </summary>
		public string TableName{get;set;}

		/// <summary>
		/// Alias de la tabla de join en la consulta
		/// </summary>
		public string TableAlias{get;set;}

		/// <summary>
		/// Si true, los tipos de join son tipo INNER, contrario tipo OUTER.
		/// </summary>
		public bool InnerType{get;set;}

		/// <summary>
		/// En caso de ser un join tipo OUTER, s la indicacion de tipo FULL.
		/// Solo se tiene en cuenta si se esta haciendo un join tipo OUTER.
		/// </summary>
		public bool FullType{get;set;}

		/// <summary>
		/// Si join tipo OUTER, indica tipo LEFT o no.
		/// Se tiene en cuenta el valor esta variable pucda ser true y 
		/// la variable RightType deba ser false, si no se lanza excepciona
		/// de valores inconsistentes.
		/// </summary>
		public bool LeftType{get;set;}

		/// <summary>
		/// Si join tipo OUTER, indica tipo RIGTH o no.
		/// Se tiene en cuenta el valor esta variable pucda ser true y 
		/// la variable LeftType deba ser false, si no se lanza excepciona
		/// de valores inconsistentes.
		/// </summary>
		public bool RightType{get;set;}

		/// <summary>
		/// Una condicion consistente o un grupo (separado por comar) de ellas, que sea
		/// validas para una claus ON de la sentencia SQL.
		/// </summary>
		public string OnCondition{get;set;}

		/// <summary>
		/// Coleccion de columnas que se seleccionaran de esta tabla en la sentencia SQL.
		/// Se prefijaran por el propio alias de la tabla, para evitar ambiguedades.
		/// </summary>
		public List<string> Columns
		{
			// Only a getter exists, so columns are added to this list in place and the list is
			// never replaced.
			get { return this.columns; }
		}
		#region BaseQueryParams Members private
		/// <summary>
		/// Initialised at construction, so Columns never returns null.
		/// </summary>
		private List<string> columns = new List<string>();
		#endregion BaseQueryParams Members
	}
}
#endregion
