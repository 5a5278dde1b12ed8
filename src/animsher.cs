/*
 * Animates a sprite sheet by shifting this object's material texture every frame. Update feeds the
 * public fields into SetSpriteAnimation, which turns elapsed time into a cell index, splits it
 * into a column and a row, and writes the matching offset and scale to the main texture.
 */
using System;
using UnityEngine;

[Serializable]
public class animsher : MonoBehaviour
{
	public int colCount = 3;

	public int rowCount = 4;

	public int rowNumber;

	public int colNumber;

	public int totalCells = 7;

	public int fps = 12;

	public Vector2 offset;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		this.SetSpriteAnimation(this.colCount, this.rowCount, this.rowNumber, this.colNumber, this.totalCells, this.fps);
	}

	public virtual void SetSpriteAnimation(int colCount, int rowCount, int rowNumber, int colNumber, int totalCells, int fps)
	{
		// E.g. 3 columns, 4 rows, 7 cells, 12 fps: at 1 s cell 12 % 7 = 5, column 2, row 1, offset
		// (0.5, 0.5).
		int index = (int)(Time.time * fps);
		index %= totalCells;
		// Cells span only the left three quarters of the texture width.
		Vector2 size = new Vector2(0.75f / colCount, 1f / rowCount);
		int uIndex = index % colCount;
		int vIndex = index / colCount;
		// Rows count down from the top of the texture.
		this.offset = new Vector2((uIndex + colNumber) * size.x, 1f - size.y - (vIndex + rowNumber) * size.y);
		base.renderer.material.SetTextureOffset("_MainTex", this.offset);
		base.renderer.material.SetTextureScale("_MainTex", size);
	}
}
