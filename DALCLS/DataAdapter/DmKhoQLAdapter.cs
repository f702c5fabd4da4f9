/*
 * Adds one dmkhoql row from the entity's makho, tenkho and maloai.
 */
namespace DALCLS.DataAdapter
{
    public class DmKhoQLAdapter
    {
        public void Insert(Entity.DmKhoQL objDmKhoQL)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmkhoql (makho, tenkho, maloai) VALUES ($1, $2, $3)", objDmKhoQL.makho, objDmKhoQL.tenkho, objDmKhoQL.maloai);
        }
    }
}
