namespace Invoice
{
    /// <summary>
    /// One item of a fiscal receipt request.
    /// </summary>
    public class Item
    {
        public string name { get; set; }
        public string quantity { get; set; }
        public string unitPrice { get; set; }
        public string totalAmount { get; set; }
        public string[] labels { get; set; }
    }
}
