/*
 * Declares a paged list query that returns a DataTable and an out record count.
 */
using System.Data;

namespace SqlServerTask
{
	public interface IDbopertion
	{
		DataTable GetList(int NewPageIndex, int PageSize, out int Recordcount);
	}
}
