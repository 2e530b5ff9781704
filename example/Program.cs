using System;

namespace gartador.theritual.example
{
    /// <summary>
    /// Plays the scene from standard input, one line at a time (see Scene.Play), and prints after each
    /// line what the screen shows. Lines starting with # are echoed.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var scene = Scene.Build();
            Console.WriteLine(scene.Status());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    Console.WriteLine(line);
                    continue;
                }
                Console.WriteLine("> " + line);
                scene.Play(line);
                Console.WriteLine(scene.Status());
            }
        }
    }
}
