/*
 * Derives from BaseDao and exposes DataRun, whose body is empty.
 */
using DataUtil;

namespace garnoro.dao
{
    public class DataDao:BaseDao
    {
        public void DataRun()
        {

        }
    }
}
