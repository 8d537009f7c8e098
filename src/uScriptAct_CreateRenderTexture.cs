/*
 * Builds a RenderTexture with the given size, depth-buffer bits and format, turns off mipmaps,
 * clamps wrapping and sets anti-aliasing. It can then create the GPU resource right away. The
 * texture goes to the caller, which owns it from then on, since nothing here releases it.
 */
using UnityEngine;

[FriendlyName("Create Render Texture", "Creates a new Render Texture instance with the specified properties.")]
[NodePath("Actions/Texture")]
[NodeCopyright("Copyright 2014 by Example Games")]
[NodeToolTip("Creates a new Render Texture instance with the specified properties.")]
public class uScriptAct_CreateRenderTexture : uScriptLogic {

	public bool Out {

		get { return true; }
	}

	public void In([FriendlyName("Width", "The desired width in pixels of the created Render Texture.")] int width,
				   [FriendlyName("Height", "The desired height in pixels of the created Render Texture.")] int height,
		           [FriendlyName("Depth", "The desired number of bits used in the depth buffer of the created Render Texture.")] int depth,
		           [FriendlyName("Format", "The desired format of the created Render Texture.")] RenderTextureFormat format,
		           [FriendlyName("Anti-Alias", "Should the Render Texture use anti-aliasing?")] [SocketState(false, false)] bool antiAlias,
		           [FriendlyName("Create", "Force the immediate creation of a hardware representation of the created Render Texture. Otherwise the hardware component of the texture will be created upon first use.")] [SocketState(false, false)] bool create,
		           [FriendlyName("Render Target", "The newly created Render Texture.")] out RenderTexture renderTex) {

		renderTex = new RenderTexture(width, height, depth, format);
		// These settings come before the optional Create so that the hardware texture is built
		// with them.
		renderTex.autoGenerateMips = false;
		renderTex.useMipMap = false;
		renderTex.wrapMode = TextureWrapMode.Clamp;
		// The flag maps to a sample count: true gives 2 samples, and false gives 1, which means no
		// multisampling.
		renderTex.antiAliasing = antiAlias ? 2 : 1;

		// When this is false, the hardware texture is created on first use instead.
		if (create) {

			renderTex.Create();
		}
	}
}
