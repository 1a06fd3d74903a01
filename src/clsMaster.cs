/*
 * Base of the master classes, holding the connection their queries use and the common object.
 */
using System;
using Npgsql;

namespace clsMaster
{
	/// <summary>
	/// マスター共通（接続と共通オブジェクト）
	/// </summary>
	public class mclsMaster
	{
		public NpgsqlConnection mcnnMate;
		public clsCommDB.mclsCommDB mobjcommDB;
	}
}
