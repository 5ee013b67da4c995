using System;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

// Runs the demo in real time, 60 frames a second, printing the scene once a second and at the end.
Demo.Build();
Stopwatch clock = Stopwatch.StartNew();
while (!Application.quitCalled) {
	// Escape's ConsoleKey value is the same as its KeyCode.
	KeyCode key = !Console.IsInputRedirected && Console.KeyAvailable ? (KeyCode)Console.ReadKey(true).Key : KeyCode.None;
	Demo.Step(key);
	if (Demo.frame % 60 == 0 || Application.quitCalled)
		Demo.Print();
	int wait = Demo.frame * 1000 / 60 - (int)clock.ElapsedMilliseconds;
	if (wait > 0)
		Thread.Sleep(wait);
}
