/*
 * Exercises the single-player rally scripts on the test host: the player's Charge1 serve and
 * shots, the ball machine and markers, court triggers and crowd, and the computer and teammate
 * AIs. Most facts place objects near x 1945, y 74 to 80 and z 2150 to 2175, start an action and
 * step Host for a set time. They then compare the ball's predicted landing from Fly with the
 * bounce point the acting script published in the statics the next receiver reads.
 * Bounce.toccogiocatore and Bounce.toccocpu count touches per side and decide which shot or pass a
 * script picks, so facts set them before acting and check them afterwards.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rally.</summary>
public class RallyTests : GameTest
{
    /// <summary>
    /// Converts seconds to whole physics steps at the fixed timestep; for example, at 0.02 s per
    /// step, 1.3 s gives 65.
    /// </summary>
    static int Steps(float seconds) => (int)Math.Round(seconds / Time.fixedDeltaTime);

    /// <summary>The player in the serve scene, with the ball at its racquet.</summary>
    static Charge1 Player(string scene = "Tennis Single Serve1p")
    {
        // The scene is loaded first because Charge1 reads its serve or receive state from it. The
        // last check of the serve fact shows this: Serve1p starts serving with movement off, and
        // Serve0p starts with movement on.
        Application.LoadLevel(scene);
        Host.Frame();
        var ball = Ball();
        ball.transform.position = new Vector3(1945, 76, 2172);
        Tagged("Player2").transform.position = new Vector3(1946, 75, 2170);
        Tagged("MainCamera", typeof(Animation));
        var charge = Add<Charge1>("Player1", typeof(CharacterController), typeof(FirstPersonControl));
        charge.ball = ball.gameObject;
        charge.male1 = Tagged("male1", typeof(Animation));
        charge.spawnTarget = ball.transform;
        // obiettivo is the base point the joystick offsets of the shots are measured from.
        charge.obiettivo = Point(1945, 74, 2159);
        charge.audiobagher = Add<AudioSource>("bump");
        charge.audioalzata = Add<AudioSource>("set");
        charge.audioschiacciata = Add<AudioSource>("spike");
        return charge;
    }

    static CharacterController Controller(Charge1 c) => c.GetComponent<CharacterController>();

    /// <summary>
    /// For a centred and an offset stick, serve1 tosses the ball straight up at 6 and holds it
    /// there while servehigh2 plays. Between 0.95 and 1.05 s it fires the ball to a point set by
    /// the stick and tells both computer players to receive. The touch counts reset to one player
    /// touch, and movement comes back within the next 0.6 s.
    /// </summary>
    [Fact]
    public void TheServeTossesThenAimsByTheJoystickAndHandsTheBallOver()
    {
        foreach (var stick in new[] { new Vector2(0, 0), new Vector2(0.5f, -1) })
        {
            Host.Reset();
            // toccogiocatore starts at 2 so the serve can be seen to reset it to 1.
            Bounce.toccogiocatore = 2;
            JoystickCircle.outputXY = stick;
            var charge = Player();
            var ball = charge.ball.rigidbody;
            Assert.False(Controller(charge).enabled);
            Assert.True(Charge1.servizio);
            Host.Frame();
            charge.StartCoroutine(charge.serve1());
            Assert.Equal(new Vector3(0, 6, 0), ball.velocity);
            Host.Run(0.95f);
            Assert.True(charge.male1.animation.IsPlaying("servehigh2"));
            Assert.Equal(new Vector3(0, 6, 0), ball.velocity);
            Host.Run(0.1f);
            // Worked: stick (0.5, -1) gives x 1945 - 1.5 = 1943.5 and z 2157 + 1 = 2158, while a
            // centred stick gives (1945, 74, 2157).
            var impact = new Vector3(1945 - stick.x * 3, 74, 2157 - stick.y);
            // Fly projects the ball 1.3 s ahead from its current position and velocity, and Near
            // compares that with the published bounce.
            Near(impact, Fly(ball.transform.position, ball.velocity, Steps(1.3f)));
            Assert.Equal(impact, AI.posizionerimbalzo);
            Assert.Equal(impact, AI1.posizionerimbalzo);
            Assert.True(AI.ricevi && AI1.ricevi && !AIpl.ricevi);
            Assert.Equal((1, 0), (Bounce.toccogiocatore, Bounce.toccocpu));
            Assert.True(Interact.colpita1 && !Interact.colpita0);
            Assert.True(charge.audioschiacciata.isPlaying);
            Assert.True(GameObject.FindWithTag("MainCamera").animation.IsPlaying("movecenter"));
            Assert.False(Controller(charge).enabled);
            Host.Run(0.6f);
            Assert.True(Controller(charge).enabled);
        }
        Host.Reset();
        Assert.True(Controller(Player("Tennis Single Serve0p")).enabled);
        Assert.False(Charge1.servizio);
    }

    /// <summary>A shot picked by the touch count from animbagher, landed by flying its velocity.</summary>
    static Charge1 Shot(int touches, Func<Charge1, Vector3> impact, float seconds, bool pass)
    {
        Host.Reset();
        // The stick is the same for every shot, so only the touch count decides which shot
        // animbagher plays.
        JoystickCircle.outputXY = new Vector2(-1, 0.5f);
        var charge = Player();
        Host.Frame();
        // A selected shot, the given player touch count, a full computer count and colpita0 set
        // are the conditions for a hit. The checks below show the computer count reset and the
        // colpita flags swapped.
        charge.tiroselezionato = true;
        Bounce.toccogiocatore = touches;
        Bounce.toccocpu = 2;
        Interact.colpita0 = true;
        charge.animbagher();
        // The velocity is still zero right after animbagher, and the hit comes within the next 0.1
        // s.
        Assert.Equal(Vector3.zero, charge.ball.rigidbody.velocity);
        Host.Run(0.1f);
        var ball = charge.ball.rigidbody;
        var expected = impact(charge);
        Near(expected, Fly(ball.transform.position, ball.velocity, Steps(seconds)));
        Assert.Equal(expected, Blobtiro.posizione);
        // A pass goes to the teammate AIpl; otherwise both computer players are told to receive.
        Assert.Equal(pass, AIpl.ricevi);
        Assert.Equal(!pass, AI.ricevi && AI1.ricevi);
        Assert.Equal((touches + 1, 0), (Bounce.toccogiocatore, Bounce.toccocpu));
        Assert.True(Interact.colpita1 && !Interact.colpita0);
        // Three more seconds without a new count show that each shot is counted once.
        Host.Run(3);
        Assert.Equal(touches + 1, Bounce.toccogiocatore);
        return charge;
    }

    [Fact]
    public void EachShotHitsOnceAndLandsWhereItSays()
    {
        // With no touches the shot is a bump landing 2 along x and 4 back along z from Player2 at
        // (1946, 75, 2170), at height 74. One touch gives a set to z 2164 instead.
        var bump = Shot(0, c => new Vector3(1946 + 2, 74, 2166), 1.8f, true);
        Assert.True(bump.male1.animation.IsPlaying("bump2"));
        Assert.True(bump.audiobagher.isPlaying);
        Assert.Equal(AIpl.posizionerimbalzo, Blobtiro.posizione);
        Assert.True(Shot(1, c => new Vector3(1946 + 2, 74, 2164), 1.8f, true).audioalzata.isPlaying);
        // The third touch crosses to the computer side, landing within one unit of the aim (1945,
        // 2159) on x and z, and both computer players get the same bounce.
        var dive = Shot(2, c => AI.posizionerimbalzo, 1.9f, false);
        Assert.True(Math.Abs(AI.posizionerimbalzo.x - 1945) <= 1 && Math.Abs(AI.posizionerimbalzo.z - 2159) <= 1);
        Assert.Equal(AI.posizionerimbalzo, AI1.posizionerimbalzo);

        Host.Reset();
        PlayerPrefs.SetFloat("attackpl", 0.3f);
        JoystickCircle.outputXY = new Vector2(0.5f, 1);
        var charge = Player();
        Host.Frame();
        charge.tiroselezionato = true;
        Bounce.toccogiocatore = 2;
        charge.StartCoroutine(charge.animtiro());
        // animtiro keeps the ball at rest for more than 1.4 s and has hit it by 1.6 s.
        Host.Run(1.4f);
        Assert.Equal(Vector3.zero, charge.ball.rigidbody.velocity);
        Host.Run(0.2f);
        // Worked: stick (0.5, 1) lands the spike at x 1945 - 2 = 1943 and z 2159 - 3 = 2156.
        var spike = new Vector3(1945 - 2, 74, 2159 - 3);
        Near(spike, Fly(charge.ball.transform.position, charge.ball.rigidbody.velocity, 50));
        Assert.Equal(spike, AI1.posizionerimbalzo);
        Assert.True(AI.ricevi && AI1.ricevi && !AIpl.ricevi);
        Assert.True(charge.audioschiacciata.isPlaying);
        Assert.Equal(4, Effetto1.rotazione);
    }

    [Fact]
    public void NoShotWithoutASelectionOrWhileMoving()
    {
        // In a receive scene with movement on, animbagher and animalzata leave the ball at rest
        // and only bump1 plays. With movement off but no shot selected, nothing is hit and no
        // touch is counted.
        var charge = Player("Tennis Single Serve0p");
        Host.Frame();
        charge.tiroselezionato = true;
        charge.animbagher();
        charge.StartCoroutine(charge.animalzata());
        Host.Run(2);
        Assert.Equal(Vector3.zero, charge.ball.rigidbody.velocity);
        Assert.True(charge.male1.animation.IsPlaying("bump1"));

        Controller(charge).enabled = false;
        charge.tiroselezionato = false;
        charge.animbagher();
        Host.Run(2);
        Assert.Equal(Vector3.zero, charge.ball.rigidbody.velocity);
        Assert.Equal(0, Bounce.toccogiocatore);
    }

    [Fact]
    public void TheBallMachineFiresAtItsTargetAndTheMarkersFollow()
    {
        var ball = Ball();
        ball.transform.position = new Vector3(1945, 76, 2150);
        var machine = Add<Torretta>("Torretta", typeof(AudioSource));
        machine.ball = ball.gameObject;
        machine.spawnTarget = ball.transform;
        machine.obiettivotiro = Point(1944, 74, 2165);
        Interact.colpita1 = true;
        Host.Frame();
        // On its first frame the machine hands the hit flag to side 0.
        Assert.True(Interact.colpita0 && !Interact.colpita1);
        machine.StartCoroutine(machine.Tiro());
        Host.Run(1.4f);
        Assert.Equal(Vector3.zero, ball.rigidbody.velocity);
        Host.Run(0.2f);
        Assert.True(machine.audio.isPlaying);
        var target = Charge1.posizionerimbalzo;
        // x may vary by up to 2.5 around 1944, while y and z must match exactly.
        Assert.True(Math.Abs(target.x - 1944) <= 2.5f && target.y == 74 && target.z == 2165);
        // The machine counts 1.1 steps per physics frame, so its flight is 1.1 times 50 to 60 steps.
        float dt = Time.fixedDeltaTime;
        // after(n) steps the velocity by gravity and then the position n times, which sums to
        // v·n·dt + g·dt²·n(n+1)/2.
        Func<float, Vector3> after = n => ball.transform.position + n * dt * ball.rigidbody.velocity + Physics.gravity * (dt * dt * n * (n + 1) / 2);
        // The published target must lie within 0.01 of after(1.1k) for at least one k from 50 to
        // 60.
        Assert.Contains(Enumerable.Range(50, 11), k => Vector3.Distance(target, after(1.1f * k)) < 0.01f);

        var aim = Add<Tiropredetto>("Tiropredetto");
        aim.projectile = ball.rigidbody;
        aim.spawnTarget = ball.transform;
        aim.obiettivo = Point(1946, 74, 2170);
        Host.Frame();
        // FireProjectile sets a velocity that reaches obiettivo in a 50-step flight.
        aim.FireProjectile();
        Near(aim.obiettivo.position, Fly(ball.transform.position, ball.rigidbody.velocity, 50));

        var blob = Add<Blob>("Blob");
        blob.transform.position = new Vector3(0, 74.1f, 0);
        Blobtiro.posizione = new Vector3(1940, 80, 2160);
        var shadow = Add<Blobtiro>("Blobtiro");
        Host.Frame();
        // Blob copies the ball's x and z and keeps its own height of 74.1.
        Assert.Equal(new Vector3(1945, 74.1f, 2150), blob.transform.position);
        // Blobtiro takes x and z from Blobtiro.posizione and uses height 74.04 instead of the
        // stored 80.
        Assert.Equal(new Vector3(1940, 74.04f, 2160), shadow.transform.position);
    }

    [Fact]
    public void TargetsBouncesAndTheCrowdReactToTheBall()
    {
        var ball = Ball();
        var target = Add<Bersaglio>("Bersaglio", typeof(ParticleSystem), typeof(AudioSource));
        // An object named Net is not the ball and leaves the target idle.
        target.gameObject.SendMessage("OnTriggerEnter", Add<Collider>("Net"));
        Assert.False(target.GetComponent<ParticleSystem>().isPlaying);
        target.gameObject.SendMessage("OnTriggerEnter", ball);
        Assert.True(target.GetComponent<ParticleSystem>().isPlaying && target.audio.isPlaying);
        Host.Run(0.6f);
        var p = target.transform.localPosition;
        // After 0.6 s the target has moved to a new spot with x between 1942 and 1947, at fixed y
        // 74.7 and z 2156.
        Assert.True(p.x >= 1942 && p.x <= 1947 && p.y == 74.7f && p.z == 2156, p.ToString());

        Bounce.toccogiocatore = Bounce.toccocpu = 2;
        Bounce.pallaservizio = true;
        // Creating Bounce resets both touch counters and the serve-ball flag at once.
        var bounce = Add<Bounce>("court", typeof(AudioSource));
        Assert.Equal((0, 0, false), (Bounce.toccogiocatore, Bounce.toccocpu, Bounce.pallaservizio));
        // A collision with the Net object plays the bounce sound.
        bounce.gameObject.SendMessage("OnCollisionEnter", new Collision(Add<Collider>("Net")));
        Assert.True(bounce.audio.isPlaying);

        var block = Add<Blockcollider>("Blockcollider");
        Interact.colpita0 = true;
        // Blockcollider ignores the net; only a ball collision hands the hit to side 1.
        block.gameObject.SendMessage("OnCollisionEnter", new Collision(Add<Collider>("Net")));
        Assert.True(Interact.colpita0 && !Interact.colpita1);
        block.gameObject.SendMessage("OnCollisionEnter", new Collision(ball));
        Assert.True(Interact.colpita1 && !Interact.colpita0);

        var crowd0 = Add<Crowdoff0>("Crowdoff0");
        crowd0.crowd = Add<AudioSource>("crowd0");
        var crowd = Add<Crowdoff>("Crowdoff");
        crowd.crowd = Add<AudioSource>("crowd");
        Host.Run(1);
        Assert.Equal(1, crowd0.crowd.volume);
        // Setting Servizio0.lancio and running off lowers both crowds within a second, from
        // crowd0's volume of 1.
        Servizio0.lancio = true;
        crowd.StartCoroutine(crowd.off());
        Host.Run(1);
        Assert.True(crowd0.crowd.volume < 1);
        Assert.True(crowd.crowd.volume < 1);
    }

    /// <summary>The computer side, AI1 and its partner AI, on a fresh profile (no difficulty saved).</summary>
    static AI1 Computer(Vector3 at, Vector3 other)
    {
        PlayerPrefs.SetFloat("attackop", 0.5f);
        Tagged("Male01", typeof(Animation));
        Tagged("Male00", typeof(Animation));
        var ball = Ball();
        ball.transform.position = new Vector3(1945, 80, 2165);
        var ai1 = Add<AI1>("AI1");
        ai1.transform.position = at;
        ai1.target = ball.gameObject;
        ai1.spawnTarget = ball.transform;
        ai1.obiettivo = Point(1945, 74, 2170);
        // One AudioSource fills all three sound slots of both computer players.
        ai1.audiobagher = ai1.audioalzata = ai1.audioschiacciata = Add<AudioSource>("ai1 sound");
        var ai = Add<AI>("AI");
        ai.transform.position = other;
        ai.target = ball.gameObject;
        ai.spawnTarget = ball.transform;
        ai.obiettivo = ai1.obiettivo;
        ai.audiobagher = ai.audioalzata = ai.audioschiacciata = ai1.audiobagher;
        Host.Frame();
        return ai1;
    }

    static AI Partner() => GameObject.FindWithTag("AI").GetComponent<AI>();

    /// <summary>
    /// Publishes the same bounce point to both computer players and tells both to receive, as a hit
    /// from the player's side would.
    /// </summary>
    static void Bounces(Vector3 at)
    {
        AI.posizionerimbalzo = AI1.posizionerimbalzo = at;
        AI1.ricevi = AI.ricevi = true;
    }

    [Fact]
    public void TheNearerComputerPlayerRunsToTheBounceAndTheOtherWaits()
    {
        var bounce = new Vector3(1946, 74, 2163);
        // AI1 is about 3.16 from the bounce (1 in y, 3 in z) and AI about 14.35, so AI1 is the
        // nearer and runs.
        var ai1 = Computer(new Vector3(1946, 75, 2160), new Vector3(1952, 75, 2150));
        Bounces(bounce);
        float before = Vector3.Distance(ai1.transform.position, bounce);
        Host.Run(0.5f);
        Assert.True(ai1.sonovicino);
        Assert.True(Vector3.Distance(ai1.transform.position, bounce) < before - 0.1f);
        Assert.True(GameObject.FindWithTag("Male01").animation.IsPlaying("run"));

        Host.Reset();
        // AI now stands 1 above the bounce, nearer than AI1 at about 3.16, so AI1 walks to its
        // waiting spot (1943, 75, 2157).
        ai1 = Computer(new Vector3(1946, 75, 2160), new Vector3(1946, 75, 2163));
        Bounces(bounce);
        var waiting = new Vector3(1943, 75, 2157);
        before = Vector3.Distance(ai1.transform.position, waiting);
        Host.Run(0.5f);
        Assert.False(ai1.sonovicino);
        Assert.True(Vector3.Distance(ai1.transform.position, waiting) < before - 0.1f);
    }

    /// <summary>The pass flies to its point, and the partner is told to take it.</summary>
    static void Passed(Transform ball, Vector3 point, Func<Vector3> partnersPoint, Func<bool> partnerTakes, int touches)
    {
        // Flies the ball 90 steps. The pass point must equal the receiver's posizionepassaggio,
        // only the receiver may be receiving, colpita0 must be set and the computer count must
        // equal touches.
        Near(point, Fly(ball.position, ball.rigidbody.velocity, 90));
        Assert.Equal(point, partnersPoint());
        Assert.True(partnerTakes() && Interact.colpita0);
        Assert.Equal(touches, Bounce.toccocpu);
    }

    /// <summary>The spike goes over the net, and the player's side is told where it lands.</summary>
    static void SpikedOver(Transform ball)
    {
        var landing = Charge1.posizionerimbalzo;
        Assert.Equal(landing, AIpl.posizionerimbalzo);
        Assert.Equal(landing, Blobtiro.posizione);
        // A z above 2165 puts the landing at the player's end.
        Assert.True(landing.z > 2165);
        Near(landing, Fly(ball.position, ball.rigidbody.velocity, 50));
        Assert.True(AIpl.ricevi && Charge1.ricevi && !AI.ricevi && !AI1.ricevi);
        Assert.Equal(3, Bounce.toccocpu);
        Assert.False(Blobtiro.alluminato);
        // The landing marker lights within 0.15 s of the spike.
        Host.Run(0.15f);
        Assert.True(Blobtiro.alluminato);
    }

    [Fact]
    public void AI1BumpsToAIWhoSetsForAI1sSpikeOverTheNet()
    {
        var ai1 = Computer(new Vector3(1945, 75, 2160), new Vector3(1947, 75, 2157));
        Bounces(new Vector3(1945, 74, 2160));
        Host.Run(0.5f);
        // AI1 holds the ball for 0.5 s. Moving the ball 0.5 in front of it on z triggers the bump
        // on the next frame.
        Assert.Equal(Vector3.zero, ai1.target.rigidbody.velocity);
        ai1.spawnTarget.position = new Vector3(1945, 75, 2160.5f);
        Host.Frame();
        // The bump goes to AI's start x and z plus 2 on z: (1947, 74, 2159).
        Passed(ai1.spawnTarget, new Vector3(1947, 74, 2159), () => AI.posizionepassaggio, () => AI.ricevi && !AI1.ricevi, 1);

        Until(() => Bounce.toccocpu == 2, 2.5f);
        Assert.True(GameObject.FindWithTag("Male00").animation.IsPlaying("set"));
        Passed(ai1.spawnTarget, new Vector3(1943, 74, 2161), () => AI1.posizionepassaggio, () => AI1.ricevi && !AI.ricevi, 2);

        Until(() => Bounce.toccocpu == 3, 2.5f);
        SpikedOver(ai1.spawnTarget);
    }

    [Fact]
    public void AServeNearerAIIsBumpedByAISetByAI1AndSpikedByAI()
    {
        // AI is about 2.45 from the bounce and AI1 about 3.74, so AI takes the served ball and AI1
        // stays.
        var ai1 = Computer(new Vector3(1943, 75, 2157), new Vector3(1947, 75, 2157));
        var ai = Partner();
        var bounce = new Vector3(1946, 74, 2159);
        Bounces(bounce);
        // pallaservizio marks the ball as a serve.
        Bounce.pallaservizio = true;
        float before = Vector3.Distance(ai.transform.position, bounce);
        Host.Run(0.3f);
        Assert.True(ai.sonovicino && !ai1.sonovicino);
        Assert.True(Vector3.Distance(ai.transform.position, bounce) < before - 0.1f);
        Assert.True(GameObject.FindWithTag("Male00").animation.IsPlaying("run"));
        // Waits until AI is within 1.2 of its shot point.
        Until(() => AI.distancetiro <= 1.2f, 3);
        ai.spawnTarget.position = ai.transform.position + new Vector3(0, 0, 0.5f);
        Host.Frame();
        Passed(ai.spawnTarget, new Vector3(1943, 74, 2159), () => AI1.posizionepassaggio, () => AI1.ricevi && !AI.ricevi, 1);
        // AI1 has stayed at its start while AI played the serve.
        Near(new Vector3(1943, 75, 2157), ai1.transform.position);

        Until(() => Bounce.toccocpu == 2, 2.5f);
        Passed(ai.spawnTarget, new Vector3(1947, 74, 2161), () => AI.posizionepassaggio, () => AI.ricevi && !AI1.ricevi, 2);

        Until(() => Bounce.toccocpu == 3, 2.5f);
        Assert.True(GameObject.FindWithTag("Male00").animation.IsPlaying("spike"));
        SpikedOver(ai.spawnTarget);
    }

    /// <summary>The teammate AIpl beside the player.</summary>
    static AIpl Teammate(Vector3 at, Vector3 player)
    {
        Tagged("male2", typeof(Animation));
        var charge = Add<Charge1>("Player1", typeof(CharacterController), typeof(FirstPersonControl));
        charge.transform.position = player;
        var ball = Ball();
        ball.transform.position = new Vector3(1945, 80, 2165);
        var aipl = Add<AIpl>("AIpl");
        aipl.transform.position = at;
        aipl.target = ball.gameObject;
        aipl.spawnTarget = ball.transform;
        aipl.obiettivo = Point(1945, 74, 2160);
        // The bump and spike waiting spots are empty objects at the origin.
        aipl.attesapallabagherobject = new GameObject("bump spot");
        aipl.attesapallaschiacciataobject = new GameObject("spike spot");
        aipl.audiobagher = aipl.audioalzata = aipl.audioschiacciata = Add<AudioSource>("aipl sound");
        Host.Frame();
        return aipl;
    }

    [Fact]
    public void TheTeammateTakesTheBallOnlyWhenNearerThanThePlayer()
    {
        var bounce = new Vector3(1944, 74, 2168);
        // The player is 1 from the bounce and AIpl about 3.74, so AIpl does not go and the player
        // comes within 1.1.
        var aipl = Teammate(new Vector3(1947, 75, 2166), new Vector3(1944, 75, 2168));
        AIpl.posizionerimbalzo = Charge1.posizionerimbalzo = bounce;
        AIpl.ricevi = true;
        Host.Run(0.5f);
        Assert.False(aipl.sonovicino);
        Assert.True(Charge1.distancetiro < 1.1f);

        Host.Reset();
        // AIpl is now about 1.73 from the bounce and the player about 9.27, so AIpl runs to it.
        aipl = Teammate(new Vector3(1945, 75, 2167), new Vector3(1950, 75, 2175));
        AIpl.posizionerimbalzo = Charge1.posizionerimbalzo = bounce;
        AIpl.ricevi = true;
        float before = Vector3.Distance(aipl.transform.position, bounce);
        Host.Run(0.3f);
        Assert.True(aipl.sonovicino);
        Assert.True(Vector3.Distance(aipl.transform.position, bounce) < before);
        aipl.spawnTarget.position = aipl.transform.position + new Vector3(0, 0, 0.5f);
        Host.Run(0.3f);
        var landing = Charge1.posizionerimbalzo;
        // AIpl's pass lands at x 1949 or 1950, z 2166, hands the receive to the player, counts one
        // player touch and lights the marker.
        Assert.Contains(landing.x, new[] { 1949f, 1950f });
        Assert.Equal((74f, 2166f), (landing.y, landing.z));
        Near(landing, Fly(aipl.spawnTarget.position, aipl.target.rigidbody.velocity, 90));
        Assert.True(Charge1.ricevi && !AIpl.ricevi);
        Assert.Equal(1, Bounce.toccogiocatore);
        Assert.True(Blobtiro.alluminato);
    }

    [Fact]
    public void TheTeammatesSpikeTakesThePlayersControlsAndGivesThemBack()
    {
        JoystickCircle.outputXY = new Vector2(1, 0);
        PlayerPrefs.SetFloat("attackpl", 0.3f);
        var aipl = Teammate(new Vector3(1945, 75, 2166), new Vector3(1950, 75, 2175));
        var player = GameObject.FindWithTag("Player1");
        Bounce.toccogiocatore = 2;
        AIpl.ricevi = true;
        AIpl.posizionepassaggio = new Vector3(1945.3f, 75, 2166.3f);
        Host.Frame();
        // On its first frame with toccogiocatore at 2, AIpl turns off both of the player's control
        // scripts.
        Assert.False(player.GetComponent<Charge1>().enabled || player.GetComponent<FirstPersonControl>().enabled);
        Host.Run(1.55f);
        // Worked: stick (1, 0) moves the spike 4 along -x from the aim, to x 1941 at the aim's z
        // 2160.
        var spike = new Vector3(1945 - 4, 74, 2160);
        Assert.Equal(spike, AI.posizionerimbalzo);
        Assert.Equal(spike, AI1.posizionerimbalzo);
        Near(spike, Fly(aipl.spawnTarget.position, aipl.target.rigidbody.velocity, 50));
        Assert.True(AI.ricevi && AI1.ricevi && !Charge1.ricevi);
        // The controls come back between 1.55 and 2.1 s.
        Host.Run(0.55f);
        Assert.True(player.GetComponent<Charge1>().enabled && player.GetComponent<FirstPersonControl>().enabled);

        Host.Reset();
        aipl = Teammate(new Vector3(1945, 75, 2166), new Vector3(1950, 75, 2175));
        player = GameObject.FindWithTag("Player1");
        Bounce.toccogiocatore = 2;
        AIpl.ricevi = true;
        // With the pass point far from AIpl, no spike happens. The ball stays at rest and the
        // controls are on after 1.05 s.
        AIpl.posizionepassaggio = new Vector3(1935, 75, 2150);
        Host.Run(1.05f);
        Assert.True(player.GetComponent<Charge1>().enabled && player.GetComponent<FirstPersonControl>().enabled);
        Assert.Equal(Vector3.zero, aipl.target.rigidbody.velocity);
    }
}
