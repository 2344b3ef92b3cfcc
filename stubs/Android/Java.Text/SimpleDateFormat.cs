// Stand-in for Mono.Android's java.text.SimpleDateFormat, as the ticket SDK's binding names it.
namespace Java.Text
{
    public class SimpleDateFormat : DateFormat
    {
    }
}
