/*
 * Controls a light object and a bubble object. Two seconds after start the lights are switched on,
 * and from then on the bubble can be shown or hidden. The lights flag is the only state shared
 * between the light methods and the bubble methods. lightsOn and lightsOff set or clear it as they
 * toggle the Light object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using Random = UnityEngine.Random;
using UB;



namespace game2
{
    public class GamePlayManager : MonoBehaviour
    {
        public GameObject Light;

        public GameObject Bubble;

        


        /// <summary>
        /// False until lightsOn runs, so BubbleOn and BubbleOff do nothing during the first two
        /// seconds after Start.
        /// </summary>
        bool lights;


       


        void Start()
        {
          
            StartCoroutine(TurnOnLights());
        }
       

        // Update is called once per frame
        void Update()
        {

         
           
        }


        public void BubbleOn()
        {
            if(lights)
                    Bubble.SetActive(true);


           
        }

        public void BubbleOff()
        {
            // Same gate as BubbleOn: the bubble is hidden while lights is true.
            if(lights)
                Bubble.SetActive(false);


           
        }

       

        IEnumerator TurnOnLights()
        {
            yield return new WaitForSeconds(2);
            lightsOn();
        }

        public void lightsOff()
        {
            Light.SetActive(true);

            lights = false;


            

        }

        public void lightsOn()
        {
            Light.SetActive(false);

            lights = true;



          
        }

        
    }

}
