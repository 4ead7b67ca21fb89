using System.Data;

namespace Zalledex {
    // The history of addresses: one table keyed by each address's hash, saved to urls.xml.
    public class address : DataSet {
        public address() {
            DataSetName = "address";
            DataTable urls = Tables.Add("urls");
            DataColumn hash = urls.Columns.Add("hash", typeof(int));
            urls.Columns.Add("url", typeof(string));
            urls.PrimaryKey = new DataColumn[] { hash };
        }
    }
}
