// Device browser test: loads the AJAX partial (HTML) and the JSON data with XMLHttpRequest.
function testUIGet(url, done) {
    var xhr = new XMLHttpRequest();
    xhr.open('GET', url, true);
    xhr.onreadystatechange = function () {
        if (xhr.readyState === 4) {
            done(xhr.status === 200, xhr.responseText);
        }
    };
    xhr.send();
}

function loadPartial(targetId, done) {
    testUIGet('/TestUI/ajaxPartial.html', function (ok, text) {
        if (targetId) {
            document.getElementById(targetId).innerHTML = ok ? text : 'The partial did not load.';
        }
        done(ok);
    });
}

function loadData(targetId, done) {
    testUIGet('/TestUI/ajaxTempData.json', function (ok, text) {
        var data = null;
        try { data = ok ? JSON.parse(text) : null; } catch (e) { data = null; }
        if (targetId) {
            document.getElementById(targetId).textContent = data ? data.message + ' (' + data.items.length + ' items)' : 'The JSON did not load.';
        }
        done(data !== null);
    });
}
