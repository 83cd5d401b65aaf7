/*
 * Demonstrates the NotificationCenter. Start registers three handlers for "Updata_Time", and
 * Update dispatches that event three ways every frame. Each handler counts its calls in a static
 * field and unregisters listeners once its count passes a threshold.
 */
using UnityEngine;
using UniEventDispatcher;
public class Example : MonoBehaviour
{
    void Start()
    {
        NotificationCenter.GetInstance().AddEventListener("Updata_Time", Updata_Time);
        // Registering the same delegate again is ignored, so the list holds Updata_Time,
        // Updata_Time1 and Updata_Time2, in that order.
        NotificationCenter.GetInstance().AddEventListener("Updata_Time", Updata_Time);
        NotificationCenter.GetInstance().AddEventListener("Updata_Time", Updata_Time1);
        NotificationCenter.GetInstance().AddEventListener("Updata_Time", Updata_Time2);

    }
    static int Updata_Time_i;
    static int Updata_Time1_i;
    static int Updata_Time2_i;
    // Update is called once per frame
    void Update()
    {
        // Dispatch runs listeners from last to first. On the first frame this call runs
        // Updata_Time2, Updata_Time1 and then Updata_Time, which removes itself. The next call
        // runs Updata_Time2 and Updata_Time1; that is Updata_Time1's second call, so it removes
        // the whole key and the third call finds no listeners.
        NotificationCenter.GetInstance().DispatchEvent("Updata_Time",  1);
        NotificationCenter.GetInstance().DispatchEvent("Updata_Time", this.gameObject, null);
        NotificationCenter.GetInstance().DispatchEvent("Updata_Time", this.gameObject, 1);

        if (Time.time > 30)
        {
            NotificationCenter.GetInstance().RemoveEventListener("Updata_Time");
        }
        else if (Time.time > 60)
        {
            NotificationCenter.GetInstance().RemoveAllEventListener();
        }
    }
    public void Updata_Time(Notification notific)
    {
        Updata_Time_i++;
        Debug.Log("Updata_Time " + notific.ToString());
        if (Updata_Time_i > 0)
	        {
                 NotificationCenter.GetInstance().RemoveEventListener("Updata_Time", Updata_Time);
	        }
    }
    public void Updata_Time1(Notification notific)
    {
        Updata_Time1_i++;
        Debug.Log("Updata_Time1 " + notific.ToString());
        if (Updata_Time1_i > 1)
        {
            NotificationCenter.GetInstance().RemoveEventListener("Updata_Time");
        }
    }
    public void Updata_Time2(Notification notific)
    {
        Updata_Time2_i++;
        Debug.Log("Updata_Time2 " + notific.ToString());
        if (Updata_Time2_i > 2)
        {
            NotificationCenter.GetInstance().RemoveAllEventListener();
        }
    }

}
