/*
 * A generic contract: add, edit, delete and view a T, each taking the item itself, plus fetching a
 * ResultType.
 */
namespace SqlServerTask
{
    public interface IDbopertion<T,ResultType>
    {
        bool Add(T obj);
        bool Edit(T obj);
        bool Del(T obj);
        System.Data.DataTable View(T obj);
        ResultType GetResult();


    }
}
