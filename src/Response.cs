/*
 * Plain carrier of a status string and a message string.
 */
namespace RenreRix
{
    public class Response
    {
        public string Status { get; set; }

        public string Message { get; set; }
    }
}
