/*
 * Per-frame touch tracker keyed by fingerId for up to five fingers: UpdateInput rebuilds taps,
 * phases, start and current positions, drag vectors and a two-finger zoom in static arrays, at
 * most once per Time.time value. Only the parameterless tap getters call it; the rest read what
 * the latest run left.
 */
using UnityEngine;

/// <summary>
/// @file UtilityInputControl.cs
/// @brief このプロジェクトで使用しているタッチ入力を定義するクラス
/// @attention Input.GetMouseButtonDown( 0 ) 等、 DownやUp、Drag といった概念がないので注意。
///			   もし Touch.phase にイベントを実装していたら、全定義は不要かも。
/// @bug none
/// </summary>
public class Utility_InputControl : MonoBehaviour {
			/// <summary>
			/// Finger ids of 5 or higher are skipped by UpdateInput and rejected by the indexed
			/// getters.
			/// </summary>
			private const int s_MaxFinger = 5;
			private static float s_Time = 0.0f;
			private static int[] s_TapCount = new int[s_MaxFinger];				//!< 何回タッチしたか（=tapCount）
			private static Vector2[] s_TouchInit = new Vector2[s_MaxFinger];	//!< 最初に触れた場所
			private static Vector2[] s_TouchSnap = new Vector2[s_MaxFinger];	//!< 今触れている場所
			private static Vector2[] s_TouchMove = new Vector2[s_MaxFinger];	//!< 移動した量
			private static int[] s_TouchDist = new int[s_MaxFinger];			//!< 移動した距離
			private static TouchPhase[] s_TouchPhase = new TouchPhase[s_MaxFinger];
			private static bool s_TapSingleAny = false;
		    private static bool s_TapDoubleAny = false;
			private static bool s_TapTripleAny = false;
			private static bool[] s_TapSingle = new bool[s_MaxFinger];
			private static bool[] s_TapDouble = new bool[s_MaxFinger];
			private static bool[] s_TapTriple = new bool[s_MaxFinger];
			/// <summary>
			/// Keeps its last value in frames that have no two-finger drag.
			/// </summary>
			private static int s_Zoom = 0;
			private static Vector2 s_Invalid = new Vector2( -1, -1 );

			/// <summary>
			///	@brief タップを取得する(フレーム毎に更新される処理なので、取得漏れはない)
			/// </summary>
			public static bool GetSingleTap() {
				UpdateInput();
				return s_TapSingleAny;
			}
			public static bool GetDoubleTap() {
				UpdateInput();
				return s_TapDoubleAny;
			}
			public static bool GetTripleTap() {
				UpdateInput();
				return s_TapTripleAny;
			}
			
			
			/// <summary>
			/// @param Index タッチ指の順番(最大5)
			/// @brief タップを取得する(フレーム毎に更新される処理なので、取得漏れはない)
			/// </summary>
			public static bool GetSingleTap( int Index ) {
				// These read state without refreshing it, so a parameterless getter must have run
				// in the same frame to get current values.
				return ( Index < s_MaxFinger ) ? s_TapSingle[ Index ] : false ;
			}
			public static bool GetDoubleTap( int Index ) {
				return ( Index < s_MaxFinger ) ? s_TapDouble[ Index ] : false ;
			}
			public static bool GetTripleTap( int Index ) {
				return ( Index < s_MaxFinger ) ? s_TapTriple[ Index ] : false;
			}
			
			/// <summary>
			/// @param Index タッチ指の順番(最大5)
			/// @brief ドラッグしているかを判定する
			/// </summary>
			public static bool GetDrag( int Index ) {
				// A finger counts as dragging while Moved, or while Stationary after having moved
				// more than 5 pixels from where it began.
				return ( Index < s_MaxFinger ) ?
					( s_TouchPhase[ Index ] == TouchPhase.Moved || ( s_TouchPhase[ Index ] == TouchPhase.Stationary && s_TouchDist[ Index ] > 5 ) ) :
					false;
			} 

			/// <summary>
			/// @param Index タッチ指の順番(最大5)
			/// @brief 触れた最初の位置情報を取得する
			/// </summary>
			public static Vector2 GetInitPos( int Index ) {
				return ( Index < s_MaxFinger ) ? s_TouchInit[ Index ] : s_Invalid;
			}
			
			
			/// <summary>
			/// @param Index タッチ指の順番(最大5)
			/// @brief スナップ位置情報を取得する
			/// </summary>
			public static Vector2 GetSnapPos( int Index ) {
				return ( Index < s_MaxFinger ) ? s_TouchSnap[ Index ] : s_Invalid;
			}
			
			/// <summary>
			/// @param Index タッチ指の順番(最大5)
			/// @brief タッチ移動ベクトルを取得する
			/// </summary>
			public static Vector2 GetDragVec( int Index ) {
				// Vector and distance are updated only in the Moved phase, so after release they
				// keep the last drag's values until the next touch begins.
				return ( Index < s_MaxFinger ) ? s_TouchMove[ Index ] : new Vector2();
			}
			
			/// <summary>
			/// @param Index タッチ指の順番(最大5)
			/// @brief タッチ移動距離を取得する
			/// </summary>
			public static int GetDragLen( int Index ) {
				return ( Index < s_MaxFinger ) ? s_TouchDist[ Index ] : 0;
			}
		
			/// <summary>
			/// @brief ズーム取得(2本プッシュ）
			/// </summary>
			public static int GetZoom() {
				return s_Zoom;
			}
			
			/// <summary>
			/// @brief タッチしているかを１フレーム毎に更新する)
			/// </summary>
			private static void UpdateInput(){
				//フレーム毎のUpdate処理
				//さらに、複数アニメーションがクロックによる呼び出しを利用した時にも、
				//初期化のタイミングがわからないので、Timeを利用したフレーム更新にしています。
				if ( UnityEngine.Time.time != s_Time ) {
					s_Time = UnityEngine.Time.time;
					s_TapSingleAny = false;
		    		s_TapDoubleAny = false;
					s_TapTripleAny = false;
					for ( int i = 0; i < s_MaxFinger; i++ ) {
						s_TapCount[ i ] = 0;
						// Every slot starts as Canceled and only touches still down overwrite it,
						// so a released finger reads as Canceled.
						s_TouchPhase[ i ] = TouchPhase.Canceled;
						s_TapSingle[ i ] = false;
						s_TapDouble[ i ] = false;
						s_TapTriple[ i ] = false;
					}
				
					//複数一気にタップしないことは当然あるし、フレーム毎に処理しているので、画面レスポンスを上げるために現状のままとする
					// Input.touch は同じインデクスを持つとは限らないので、fingerIdを使うべき。
					int count = 0;
					for ( int i = 0; i < DeviceInput.touchCount; i++ ) {
						// The slot is chosen by fingerId rather than loop index, so a finger keeps
						// its slot while other fingers lift.
						int Index = DeviceInput.GetTouch(i).fingerId;
						if ( Index < s_MaxFinger ) {
							if ( IsTouchUp( DeviceInput.GetTouch(i).phase ) ) {
								// Taps are reported on the release frame from Unity's tapCount; a
								// count above three sets no flag.
								switch( DeviceInput.GetTouch(i).tapCount ) {
									case 1:	s_TapSingle[ Index ] = true; s_TapSingleAny = true; break;
									case 2:	s_TapDouble[ Index ] = true; s_TapDoubleAny = true; break;
									case 3:	s_TapTriple[ Index ] = true; s_TapTripleAny = true; break;
					 			}
							}
							
							if ( IsTouchDown( DeviceInput.GetTouch(i).phase ) ) {
								s_TapCount[ Index ] = DeviceInput.GetTouch(i).tapCount;
								s_TouchPhase[ Index ] = DeviceInput.GetTouch(i).phase;
								// A new touch resets its start point and clears the drag vector
								// and distance left from the previous touch.
								if ( s_TouchPhase[ Index ] == TouchPhase.Began ) {
									s_TouchInit[ Index ] = DeviceInput.GetTouch(i).position;
									s_TouchMove[ Index ] = Vector2.zero;
									s_TouchDist[ Index ] = 0;
								}
								s_TouchSnap[ Index ] = DeviceInput.GetTouch(i).position;
								if ( s_TouchPhase[ Index ] == TouchPhase.Moved ) {
									// The drag is measured from the start point, not from the
									// previous frame; for example, start (100,100) and now
									// (130,140) give vector (30,40) and distance 50.
									s_TouchMove[ Index ] = s_TouchSnap[ Index ] - s_TouchInit[ Index ];
									s_TouchDist[ Index ] = (int)( s_TouchMove[ Index ].magnitude );
								}
								//複数
								count++;
							} 
						}
					}
					//ズーム(2本タッチのみ）
					if ( count == 2 && IsTouchDrag( s_TouchPhase[ 0 ] ) && IsTouchDrag( s_TouchPhase[ 1 ] )){
						s_Zoom =  (int)(
							( s_TouchSnap[ 0 ] - s_TouchSnap[ 1 ] ).magnitude - 
							( s_TouchInit[ 0 ] - s_TouchInit[ 1 ] ).magnitude
		     			);
					} 
				}
		    }
			
			/// <summary>
			/// @brief タッチの範囲を、Up,Down,Dragの3類別する。
			/// </summary>
			private static bool IsTouchUp( TouchPhase Phase ){
				// Canceled counts as a release, so a canceled touch with tapCount 1 still reports
				// a tap.
				return Phase == TouchPhase.Ended || Phase == TouchPhase.Canceled;
			}
			
			private static bool IsTouchDown( TouchPhase Phase ){
				return Phase == TouchPhase.Began || Phase == TouchPhase.Stationary || Phase == TouchPhase.Moved;
			}
			
			private static bool IsTouchDrag( TouchPhase Phase ){
				return Phase == TouchPhase.Moved;
			}
}
