/*
 * Feeds typed lines to the host until Quit or input ends.
 */
using UnityEngine;

Host.Start();
while (!Application.QuitAsked && Console.ReadLine() is { } line) Host.Run(line);
