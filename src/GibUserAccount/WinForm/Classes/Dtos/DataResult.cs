/*
 * Result wrappers with a status flag, a message and exception text; the generic form adds a
 * payload of type TData in data.
 */
namespace GibUserAccount.WinForm.Classes.Dtos
{
    public class DataResult<TData>
    {
        public bool status { get; set; }
        public string message { get; set; }
        public string exceptionMessage { get; set; }
        public TData data { get; set; }
    }

    public class DataResult
    {
        public bool status { get; set; }
        public string message { get; set; }
        public string exceptionMessage { get; set; }
    }
}
