/*
 * Builds a four-object scene, then steps it one 0.1-second frame per input line, the line giving
 * the held keys, and prints every scene object's time, name, active flag, position and rotation;
 * the loop stops when ReadLine gives null.
 */
using UnityEngine;

Scene.Load();
while (Console.ReadLine() is string line)
{
    Engine.Frame(0.1f, line.ToUpperInvariant());
    foreach (var go in Engine.scene)
        Console.WriteLine($"{Time.time:F1} {go.name} {go.activeSelf} {go.transform.position:F2} {go.transform.rotation}");
}

public static class Scene
{
    public static void Load()
    {
        Engine.scene.Clear();
        var jugador = new GameObject("Player", typeof(player), typeof(Collider)) { tag = "player" };
        Engine.Set(jugador, new { speed = 5f, rotationSpeed = 10f });
        var torreta = new GameObject("Torreta", typeof(rotacion));
        // position reaches the Transform, since Set matches each property to a same-named field on
        // every component.
        Engine.Set(torreta, new { position = new Vector3(5, 0, 0), _objetivo = jugador.transform });
        var misil = new GameObject("Misil", typeof(Misil), typeof(destroy), typeof(Collider));
        Engine.Set(misil, new { m_objetivo = jugador.transform, m_velocidad = 4f, m_seguimiento = 2f, _timeLife = 6f, _explosionEffect = new GameObject("Explosion") });
        var lanzador = new GameObject("Lanzador", typeof(Activar_Misil));
        Engine.Set(lanzador, new { position = new Vector3(0, 0, 10), _misil = misil, _timer = 2f, objectToActiveAndDesactivate = torreta });
        // The missile stays out of the scene, so it gets no frames or collisions of its own; it is
        // only handed to the launcher as _misil.
        Engine.scene.AddRange([jugador, torreta, lanzador]);
    }
}
