// Device browser test: the few feature checks the test pages report, as window.Modernizr.
(function () {
    var style = document.createElement('div').style;
    function storage() {
        try { localStorage.setItem('testUI', '1'); localStorage.removeItem('testUI'); return true; } catch (e) { return false; }
    }
    window.Modernizr = {
        json: typeof JSON !== 'undefined',
        xhr: typeof XMLHttpRequest !== 'undefined',
        flexbox: 'flexBasis' in style,
        borderradius: 'borderRadius' in style,
        fontface: typeof CSSFontFaceRule !== 'undefined' || !!document.fonts,
        svg: !!document.createElementNS && !!document.createElementNS('http://www.w3.org/2000/svg', 'svg').createSVGRect,
        canvas: !!document.createElement('canvas').getContext,
        localstorage: storage(),
        touch: 'ontouchstart' in window
    };
})();
