/*
 * Shows a radial build menu at a world point: one colored button per blueprint with a cost label,
 * laid out in a circle. Clicking a button raises OnBuildAction with that button's blueprint. The
 * menu lives on the first child, which Start caches, so the other methods need Start to have run
 * first.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections.Generic;

public class BuilderUI : MonoBehaviour {

    public event ClickAction OnBuildAction;
    public delegate void ClickAction(TurretBlueprint blueprint);

    private GameObject canvas;
    public Button buttonPrefab;
    public Text textPrefab;

    void Start () {
        canvas = gameObject.transform.GetChild(0).gameObject;
    }

    public void Hide() {
        canvas.SetActive(false);
    }
	public void Update () {
		
	}

    public bool isActive() {
        return canvas.activeSelf;
    }

    public void lockOnPosition(Vector3 position, List<TurretBlueprint> options) {
        // Zeroes the height so the menu sits at ground level; x and z are kept.
        position = new Vector3(position.x, 0, position.z);

        transform.localPosition = position;

        // Destroy is deferred until the end of the frame, so the old buttons are only queued for
        // removal when the new ones are added.
        foreach (Transform child in canvas.transform) {
            GameObject.Destroy(child.gameObject);
        }

        drawCircularUI(options);

        canvas.SetActive(true);
    }

    void drawCircularUI(List<TurretBlueprint> buildOptions) {
        RectTransform canvasBox = canvas.GetComponent<RectTransform>();
        int angle = 0;
        // This is integer division; an empty list throws DivideByZeroException. With 4 options the
        // step is 90, giving angles 0, 90, 180 and 270.
        int steps = 360 / buildOptions.Count;
        int radius = 60;
        for (int i = 0; i < buildOptions.Count; i++) {
            TurretBlueprint option = buildOptions[i];
            Button box = UnityEngine.Object.Instantiate(buttonPrefab, Vector3.zero, canvas.transform.rotation);
            box.image.color = option.color;

            RectTransform boxRect = box.GetComponent<RectTransform>();
            boxRect.SetParent(canvas.transform);
            boxRect.sizeDelta = new Vector2(60, 60);
            boxRect.localScale = new Vector3(1, 1, 1);
            boxRect.localPosition = Vector3.zero;
            // Option is declared inside the loop, so each listener captures its own blueprint.
            box.onClick.AddListener(() => {
                requestBuild(option);
            });

            Text text = UnityEngine.Object.Instantiate(textPrefab, Vector3.zero, canvas.transform.rotation);
            text.transform.SetParent(box.transform);
            RectTransform textRect = text.rectTransform;
            textRect.sizeDelta = new Vector2(10, 10);
            textRect.localScale = new Vector3(1, 1, 1);
            textRect.localPosition = new Vector3(5, 0, 0);
            textRect.anchoredPosition = new Vector2(0, 0);
            text.text = "$" + buildOptions[i].cost;

            angle = i * steps;
            // Sin gives x and cos gives y, so angle 0 is at the top and later buttons go
            // clockwise. For example, at 90° x is 60 minus the canvas width.
            int posInCircleX = (int)(Mathf.Sin(angle * Mathf.Deg2Rad) * radius - (canvasBox.sizeDelta.x));
            int posInCircleY = (int)(Mathf.Cos(angle * Mathf.Deg2Rad) * radius - (canvasBox.sizeDelta.y));
            boxRect.anchoredPosition = new Vector2(posInCircleX, posInCircleY);
        }
    }

    void requestBuild(TurretBlueprint blueprint) {
        // With no subscribers the event is null and this call throws.
        OnBuildAction(blueprint);
    }
}
