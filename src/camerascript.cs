using UnityEngine;

/// <summary>
/// Receives heroattack's camera messages on MainCamera. roboNcamera2 shows robot N's attack view
/// and hides its default view, and roboNcamera1 shows the default view again.
/// </summary>
public class camerascript : MonoBehaviour {

    public GameObject robo1cam1;
    public GameObject robo1cam2;
    public GameObject robo2cam1;
    public GameObject robo2cam2;
    public GameObject robo3cam1;
    public GameObject robo3cam2;

    void robo1camera1()
    {
        robo1cam1.SetActive(true);
        robo1cam2.SetActive(false);
    }
    void robo1camera2()
    {
        robo1cam2.SetActive(true);
        robo1cam1.SetActive(false);
    }
    void robo2camera1()
    {
        robo2cam1.SetActive(true);
        robo2cam2.SetActive(false);
    }
    void robo2camera2()
    {
        robo2cam2.SetActive(true);
        robo2cam1.SetActive(false);
    }
    void robo3camera1()
    {
        robo3cam1.SetActive(true);
        robo3cam2.SetActive(false);
    }
    void robo3camera2()
    {
        robo3cam2.SetActive(true);
        robo3cam1.SetActive(false);
    }
}
