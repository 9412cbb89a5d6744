/*
 * Runs two small effects in-process through UnityHost: each test resets the host, builds its
 * GameObjects by hand, loads the scene, advances time and reads transforms. One test checks that
 * the menu decoration turns at a steady rate and that the coin popup is gone after two seconds.
 * The other checks where ManagerPosMap places each wall piece and floor tile, measured from three
 * anchor objects.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Small effects, run in-process through the stand-in.</summary>
public class EffectTests {
    [Fact]
    public void MenuDecorSpinsAndCoinPopupGoesAfterTwoSeconds() {
        UnityHost.Reset();
        var decor = new GameObject("EffectMenu");
        decor.AddComponent<EffectMenu>();
        var popup = new GameObject("coin");
        popup.AddComponent<DisableCoin>();
        UnityHost.LoadScene();
        UnityHost.Run(1.9f);
        Assert.True(popup != null);
        // The expected angle is 25 degrees per second times 1.9 s, which is 47.5, compared to one
        // decimal place.
        Assert.Equal(25f * 1.9f, decor.transform.localRotation.eulerAngles.z, 1);
        // 0.2 s more brings the total to 2.1 s, past the popup's two seconds.
        UnityHost.Run(0.2f);
        Assert.True(popup == null);
    }

    [Fact]
    public void MapLaysTheWallRunsAndFloorFromTheirAnchors() {
        UnityHost.Reset();
        Vector3 y = new Vector3(-0.3f, 0.45f, 0), x = new Vector3(-0.4f, 0.2f, 0), n = new Vector3(6, 5, 0);
        var map = new GameObject("Managers").AddComponent<ManagerPosMap>();
        map.TuongTrangY = new GameObject("TuongTrangY"); map.TuongTrangY.transform.position = y;
        map.TuongDoX = new GameObject("TuongDoX"); map.TuongDoX.transform.position = x;
        map.Nennhabegin = new GameObject("Nennhabegin"); map.Nennhabegin.transform.position = n;
        map.insTuongTrangY = Piece("TY"); map.insTuongTrangY_CS = Piece("TY_CS");
        map.insTuongTrangX = Piece("TX"); map.insTuongTrangX_CS = Piece("TX_CS");
        map.insTuongDoX = Piece("DX"); map.insTuongDoY = Piece("DY"); map.insTuongDoY_CS = Piece("DY_CS");
        map.insnennha = Piece("tile");
        UnityHost.LoadScene();
        UnityHost.Step();

        // The contract (managers.md 1.6): each run steps from the previous piece, in this order.
        var expected = new List<(string, Vector3, int)>();
        Vector3 p = y;
        // Each entry holds a name, a position and a sortingOrder, and positions build on each
        // other. The first piece sits at y + (0.786, 0.595) = (0.486, 1.045) with order 15, and
        // the orders fall to 8 along this run.
        for (int k = 0; k < 8; k++) { p += new Vector3(0.786f, 0.595f, 0); expected.Add((k == 4 || k == 5 ? "TY_CS" : "TY", p, 15 - k)); }
        p += new Vector3(0.774f, 0.054f, 0); expected.Add(("TX", p, 7));
        for (int k = 0; k < 8; k++) { p += new Vector3(0.787f, -0.593f, 0); expected.Add((k % 2 == 0 ? "TX_CS" : "TX", p, 8 + k)); }
        p = x;
        for (int k = 0; k < 8; k++) { p += new Vector3(0.787f, -0.593f, 0); expected.Add(("DX", p, 3 + k)); }
        p += new Vector3(0.783f, 0.052f, 0); expected.Add(("DY", p, 24));
        for (int k = 0; k < 8; k++) { p += new Vector3(0.787f, 0.593f, 0); expected.Add((k == 0 || k == 3 || k == 5 || k == 7 ? "DY_CS" : "DY", p, 23 - k)); }
        // Pieces are compared by index, so the map must create them in exactly this order; floor
        // tiles are counted separately below.
        var walls = UnityHost.SceneObjects().Where(g => g.name.EndsWith("(Clone)") && !g.name.StartsWith("tile")).ToList();
        Assert.Equal(expected.Count, walls.Count);
        for (int i = 0; i < walls.Count; i++) {
            Assert.Equal(expected[i].Item1 + "(Clone)", walls[i].name);
            Assert.True((expected[i].Item2 - walls[i].transform.position).magnitude < 1e-3f, "piece " + i + " at " + walls[i].transform.position);
            Assert.Equal(expected[i].Item3, walls[i].GetComponent<SpriteRenderer>().sortingOrder);
        }
        // Floor: 7 rows of 8 tiles heading from N + k*U, then 4 tiles from N itself along V; none on N.
        Vector3 u = new Vector3(0.855f, -0.645f, 0), v = new Vector3(-0.86f, -0.655f, 0);
        var cells = new List<Vector3>();
        // 7 × 8 = 56 cells plus 4 gives the 60 tiles counted below; k and j both start at 1.
        for (int k = 1; k <= 7; k++) for (int m = 0; m <= 7; m++) cells.Add(n + k * u + m * v);
        for (int j = 1; j <= 4; j++) cells.Add(n + j * v);
        var tiles = UnityHost.SceneObjects().Where(g => g.name == "tile(Clone)").Select(g => g.transform.position).ToList();
        Assert.Equal(60, tiles.Count);
        Assert.All(cells, c => Assert.Contains(tiles, t => (t - c).magnitude < 1e-3f));
    }

    /// <summary>
    /// The SpriteRenderer lets the test read sortingOrder on each copy; copies are found by this
    /// name plus "(Clone)".
    /// </summary>
    static GameObject Piece(string name) {
        var go = new GameObject(name);
        go.AddComponent<SpriteRenderer>();
        UnityHost.MakePrefab(go);
        return go;
    }
}
