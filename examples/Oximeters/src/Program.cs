namespace Oximeters
{
    /// <summary>Starts the example as the app starts: on the device stand-in, taking the same typed commands
    /// (dotnet run --project examples/Oximeters -- --data DIR).</summary>
    public static class Program
    {
        public static int Main(string[] args) => Phone.Program.Run(args, typeof(Program).Assembly);
    }
}
