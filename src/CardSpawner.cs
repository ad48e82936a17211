/*
 * Picks a random prefab from one of several inspector-filled arrays and instantiates it as a child
 * of the canvas, centred on its anchor. Every spawn method follows the same two steps with a
 * different array. GeneralManager.Start calls spawnCardTest once, and GeneralManager.spawn calls
 * the numbered method that matches its stage. The class keeps no reference to the cards it
 * creates.
 */
using UnityEngine;

public class CardSpawner : MonoBehaviour
{

    /// <summary>
    /// Each array must hold at least one prefab: for an empty array Random.Range(0, 0) returns 0,
    /// and indexing then throws. Each prefab root also needs a RectTransform, or the cast in the
    /// spawn methods gives null.
    /// </summary>
    public GameObject[] SetTest;
    public GameObject[] Set1;
    public GameObject[] Set2;
    public GameObject[] Set5;
    public GameObject[] Set6;
    public GameObject[] Set12;
    public GameObject[] Set14;
    public GameObject[] Set17;
    public GameObject[] Set19;
    public GameObject[] Set27;
    public GameObject[] Set31;
    public GameObject[] Set39;

    /// <summary>
    /// Parent of every spawned card; its RectTransform anchors decide where anchoredPosition zero
    /// lands.
    /// </summary>
    public Transform canvas;

    public void spawnCardTest()
    {
        // The int overload excludes the upper bound, so with three prefabs the index is 0, 1 or 2,
        // each equally likely.
        int randomNumTest = Random.Range(0, SetTest.Length);
        // Spawning at world zero and then zeroing anchoredPosition places the card on its anchor
        // point inside the canvas.
        GameObject cardT = Instantiate(SetTest[randomNumTest], Vector3.zero, Quaternion.identity, canvas);
        (cardT.transform as RectTransform).anchoredPosition = Vector2.zero;
    }

    /// <summary>
    /// GeneralManager.spawn calls this method and each one below when stage equals the method's
    /// number.
    /// </summary>
    public void spawnCard1()
    {
        int randomNum1 = Random.Range(0, Set1.Length);
        GameObject card1 = Instantiate(Set1[randomNum1], Vector3.zero, Quaternion.identity, canvas);
        (card1.transform as RectTransform).anchoredPosition = Vector2.zero;
    }

    public void spawnCard2()
    {
        int randomNum2 = Random.Range(0, Set2.Length);
        GameObject card2 = Instantiate(Set2[randomNum2], Vector3.zero, Quaternion.identity, canvas);
        (card2.transform as RectTransform).anchoredPosition = Vector2.zero;
    }

    public void spawnCard5()
    {
        int randomNum5 = Random.Range(0, Set5.Length);
        GameObject card5 = Instantiate(Set5[randomNum5], Vector3.zero, Quaternion.identity, canvas);
        (card5.transform as RectTransform).anchoredPosition = Vector2.zero;
    }

    public void spawnCard6()
    {
        int randomNum6 = Random.Range(0, Set6.Length);
        GameObject card6 = Instantiate(Set6[randomNum6], Vector3.zero, Quaternion.identity, canvas);
        (card6.transform as RectTransform).anchoredPosition = Vector2.zero;
    }
    public void spawnCard12()
    {
        int randomNum12 = Random.Range(0, Set12.Length);
        GameObject card12 = Instantiate(Set12[randomNum12], Vector3.zero, Quaternion.identity, canvas);
        (card12.transform as RectTransform).anchoredPosition = Vector2.zero;
    }

    public void spawnCard14()
    {
        int randomNum14 = Random.Range(0, Set14.Length);
        GameObject card14 = Instantiate(Set14[randomNum14], Vector3.zero, Quaternion.identity, canvas);
        (card14.transform as RectTransform).anchoredPosition = Vector2.zero;
    }

    public void spawnCard17()
    {
        int randomNum17 = Random.Range(0, Set17.Length);
        GameObject card17 = Instantiate(Set17[randomNum17], Vector3.zero, Quaternion.identity, canvas);
        (card17.transform as RectTransform).anchoredPosition = Vector2.zero;
    }

    public void spawnCard19()
    {
        int randomNum19 = Random.Range(0, Set19.Length);
        GameObject card19 = Instantiate(Set19[randomNum19], Vector3.zero, Quaternion.identity, canvas);
        (card19.transform as RectTransform).anchoredPosition = Vector2.zero;
    }

    public void spawnCard27()
    {
        int randomNum27 = Random.Range(0, Set27.Length);
        GameObject card27 = Instantiate(Set27[randomNum27], Vector3.zero, Quaternion.identity, canvas);
        (card27.transform as RectTransform).anchoredPosition = Vector2.zero;
    }

    public void spawnCard31()
    {
        int randomNum31 = Random.Range(0, Set31.Length);
        GameObject card31 = Instantiate(Set31[randomNum31], Vector3.zero, Quaternion.identity, canvas);
        (card31.transform as RectTransform).anchoredPosition = Vector2.zero;
    }

    public void spawnCard39()
    {
        int randomNum39 = Random.Range(0, Set39.Length);
        GameObject card39 = Instantiate(Set39[randomNum39], Vector3.zero, Quaternion.identity, canvas);
        (card39.transform as RectTransform).anchoredPosition = Vector2.zero;
    }
}
