// Does the Unity engine's part for the scripts in src/: builds the scenes "Tittle", "HowToPlay" and
// "Planet" in code, with blank placeholder sprites named after their fields, and runs the frame loop
// on keys typed on standard input, one line a frame (or N frames: "30 RightArrow Space").
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using static System.FormattableString;

/// <summary>
/// Owns the objects of the one loaded scene and sends them the scripts' messages in engine order;
/// nothing here resets the scripts' static fields, so they outlive scene changes and new hosts.
/// </summary>
public class Host
{
    public string Scene;
    public readonly List<GameObject> Objects = new List<GameObject>();
    /// <summary>
    /// Objects of the latest loaded scene still waiting for Start; Frame sends it and empties the
    /// list, so Start comes once, before their first FixedUpdate.
    /// </summary>
    List<GameObject> fresh;
    List<KeyCode> keys = new List<KeyCode>();
    /// <summary>
    /// Rain reaches the fire only while this tile is the one under the cloud.
    /// </summary>
    GameObject fireTile;
    Collider2D rainCollider;
    /// <summary>
    /// Whether rain touched the fire last frame; together with this frame's rain it picks the
    /// Enter, Stay or Exit message.
    /// </summary>
    bool raining;

    public Host()
    {
        // Input is static and may still hold keys from an earlier host; holding none here lets the
        // first frame see its keys as new presses.
        Input.Hold(keys);
        Load("Tittle");
    }

    public static void Main()
    {
        var host = new Host();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            host.Type(line);
            Console.WriteLine(host.Show());
        }
    }

    public GameObject Find(string name) => Objects.FirstOrDefault(o => o.name == name);

    public void Type(string line)
    {
        // Example: "30 RightArrow Space" runs 30 frames holding both keys, and an empty line runs
        // one frame with no key. A name not in KeyCode makes Enum.Parse throw. As the keys stay
        // the same through all the frames, GetKeyDown sees them only in the first.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
        int frames = 1;
        if (words.Count > 0 && char.IsDigit(words[0][0]))
        {
            frames = int.Parse(words[0]);
            words.RemoveAt(0);
        }
        keys = words.Select(Enum.Parse<KeyCode>).ToList();
        for (int i = 0; i < frames; i++)
        {
            Frame();
        }
    }

    void Frame()
    {
        Input.Hold(keys);
        // Each frame sends Start to new objects, then FixedUpdate, contacts and Update, to objects
        // in the order Load added them.
        foreach (var o in fresh)
        {
            o.SendMessage("Start");
        }
        fresh.Clear();
        Each("FixedUpdate");
        if (Scene == "Planet")
        {
            Contacts();
        }
        Each("Update");
        // Objects destroyed this frame still got all of its messages; they are dropped only now.
        Objects.RemoveAll(o => o.destroyed);
        // The new scene replaces every object only after all messages, so Objects never changes
        // while Each walks it; its objects start in the next frame.
        if (SceneManager.requested != null)
        {
            Load(SceneManager.requested);
            SceneManager.requested = null;
        }
    }

    void Each(string message)
    {
        foreach (var o in Objects)
        {
            o.SendMessage(message);
        }
    }

    // The physics' part: the planet turns, the cloud at the top touches the tile under it, and the
    // rain touches the fire while it falls on the fire's tile.
    void Contacts()
    {
        var planet = Find("Planet").GetComponent<Rigidbody2D>();
        // One 0.02 step of angularVelocity degrees a second: at -100 the planet turns 2 degrees a
        // frame.
        planet.rotation += planet.angularVelocity * Time.deltaTime;
        // The tile nearest the top: StartAngle plus rotation folded into -180..180. At rotation
        // -50, Biome1 gives 50 and Biome2 40, so Biome2 wins; at -45 both give 45 and the stable
        // OrderBy keeps Biome1.
        var tile = Objects.Where(o => o.tag == "_tagBiome")
            .OrderBy(o => Math.Abs(Math.IEEERemainder(o.GetComponent<_scrBiome>().StartAngle + planet.rotation, 360))).First();
        tile.SendMessage("OnTriggerStay2D", Find("Cloud").GetComponent<Collider2D>());
        Find("BiomeBar").SendMessage("OnTriggerStay2D", tile.GetComponent<Collider2D>());
        bool rain = Input.GetButton("Jump") && PlayerMovement.Umidade > 0 && tile == fireTile;
        if (rain || raining)
        {
            // The first rainy frame sends OnTriggerEnter2D, later ones OnTriggerStay2D, and the
            // first dry one after them OnTriggerExit2D; two dry frames in a row send nothing.
            Find("Fire").SendMessage(!raining ? "OnTriggerEnter2D" : rain ? "OnTriggerStay2D" : "OnTriggerExit2D", rainCollider);
        }
        raining = rain;
    }

    void Load(string name)
    {
        Scene = name;
        Objects.Clear();
        // So a new Planet scene does not open with an Exit for old rain.
        raining = false;
        if (name == "Tittle")
        {
            Add("Title").AddComponent<pressSpace>();
        }
        else if (name == "HowToPlay")
        {
            Sprites(Shown<_scrHowToPlay>("HowToPlay"), "how1", "how2", "how3");
        }
        else if (name == "Planet")
        {
            var planet = Add("Planet").AddComponent<Rigidbody2D>();
            var player = Add("Player");
            var movement = player.AddComponent<PlayerMovement>();
            Set(movement, "planetRb", planet);
            Set(movement, "rb", player.AddComponent<Rigidbody2D>());
            Set(movement, "accelerationRotation", 2f);
            Set(movement, "maxRotationSpeed", 50f);
            var cloud = Add("Cloud", "_tagCloud");
            cloud.AddComponent<_scrCloud>();
            cloud.AddComponent<Collider2D>();
            Add("CloudBar").AddComponent<_scrCloudUmidade>();
            for (int i = 1; i <= 4; i++)
            {
                var biome = Shown<_scrBiome>("Biome" + i, "_tagBiome");
                biome.gameObject.AddComponent<Collider2D>();
                biome.Biome = i;
                // Tiles sit 90 degrees apart, with Biome1 at 0.
                biome.StartAngle = 90 * (i - 1);
                Sprites(biome, Enumerable.Range(1, 9).Select(j => "Biome" + j).ToArray());
            }
            fireTile = Find("Biome1");
            Add("BiomeBar").AddComponent<_scrBiomeUmidade>();
            Set(Add("Sky").AddComponent<_scrSky>(), "container", planet.transform);
            for (int i = 2; i <= 4; i++)
            {
                var music = Add("Music" + i);
                music.AddComponent<AudioSource>();
                Set(music.AddComponent<_scrMusic>(), "Bioma", i);
            }
            var rain = Add("Rain");
            rain.AddComponent<Animator>();
            rainCollider = rain.AddComponent<Collider2D>();
            rain.AddComponent<_scrRain>();
            var fire = Add("Fire");
            fire.AddComponent<ParticleSystem>().Play();
            fire.AddComponent<Collider2D>();
            fire.AddComponent<FireBehaviour>();
            Add("Flame").AddComponent<_scrFire>();
            Add("RisingFlame").AddComponent<_scrFiree>();
            Shown<_scrGameOver>("GameOver");
            Shown<_scrGameOverFade>("GameOverFade");
            Shown<_scrGameOverButtons>("GameOverButtons");
            Shown<_scrTransition>("Transition");
        }
        // A copy, so clearing it in Frame leaves Objects whole.
        fresh = Objects.ToList();
    }

    GameObject Add(string name, string tag = "Untagged")
    {
        var o = new GameObject(name) { tag = tag };
        Objects.Add(o);
        return o;
    }

    T Shown<T>(string name, string tag = "Untagged") where T : Component, new()
    {
        var o = Add(name, tag);
        // The renderer comes first, so T finds it through GetComponent.
        o.AddComponent<SpriteRenderer>();
        return o.AddComponent<T>();
    }

    // Serialized fields are set as the engine's loader does, private or not.
    static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);

    static void Sprites(object target, params string[] fields)
    {
        foreach (var field in fields)
        {
            // Each sprite takes its field's name, which is how Show and the tests tell which
            // sprite is shown.
            Set(target, field, new Sprite { name = field });
        }
    }

    public string Show()
    {
        var text = new StringBuilder(Scene);
        foreach (var o in Objects)
        {
            var t = o.transform;
            // Invariant keeps a dot for decimals in every culture; 0.### gives up to three places.
            text.Append(Invariant($"\n{o.name}: position ({t.position.x:0.###}, {t.position.y:0.###}) scale ({t.localScale.x:0.###}, {t.localScale.y:0.###}) rotation {t.eulerAngles.z:0.###}"));
            var sprite = o.GetComponent<SpriteRenderer>();
            if (sprite != null)
            {
                text.Append($" sprite {sprite.sprite?.name ?? "none"} alpha {sprite.color.a}");
            }
            var audio = o.GetComponent<AudioSource>();
            if (audio != null)
            {
                text.Append(Invariant($" volume {audio.volume:0.##}"));
            }
            var particles = o.GetComponent<ParticleSystem>();
            if (particles != null)
            {
                text.Append($" particles {(particles.isPlaying ? "playing" : "stopped")}");
            }
            var animator = o.GetComponent<Animator>();
            if (animator != null)
            {
                text.Append(Invariant($" rain {animator.GetFloat("rain")}"));
            }
        }
        return text.ToString();
    }
}
